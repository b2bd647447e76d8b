/*
 * Contract for consume record CRUD, listable by paging, sorting and an optional material id.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records;

public interface IMaterialConsumeRecordAppService : ICrudAppService<MaterialConsumeRecordDto, Guid,
    MaterialConsumeRecordGetListInput, CreateMaterialConsumeRecordDto, UpdateMaterialConsumeRecordDto>
{
}
