/*
 * Contract for inventory detail CRUD, listable by paging, sorting and an optional material id.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records;

public interface IMaterialInventoryDetailAppService : ICrudAppService<MaterialInventoryDetailDto, Guid,
    MaterialInventoryDetailGetListInput, CreateMaterialInventoryDetailDto, UpdateMaterialInventoryDetailDto>
{
}
