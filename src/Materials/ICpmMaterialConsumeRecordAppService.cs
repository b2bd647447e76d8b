using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.Materials.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Materials;

/// <summary>
/// The contract of CpmMaterialConsumeRecordController, which is kept out of routing; nothing
/// implements it.
/// </summary>
public interface ICpmMaterialConsumeRecordAppService : ICrudAppService<CpmMaterialConsumeRecordDto, Guid,
    CpmMaterialConsumeRecordPagedAndSortedResultRequestDto, CreateCpmMaterialConsumeRecordDto,
    UpdateCpmMaterialConsumeRecordDto>
{
}
