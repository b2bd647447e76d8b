using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.Materials.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Materials;

/// <summary>
/// Nothing implements it: CpmMaterialConsumeRecordController is kept out of routing.
/// </summary>
public interface ICpmMaterialConsumeRecordAppService : ICrudAppService<CpmMaterialConsumeRecordDto, Guid,
    CpmMaterialConsumeRecordPagedAndSortedResultRequestDto, CreateCpmMaterialConsumeRecordDto,
    UpdateCpmMaterialConsumeRecordDto>
{
}
