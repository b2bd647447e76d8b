/*
 * Contract for the material service: standard get, list, create, update and delete, plus an
 * unpaged list of all materials.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.Materials.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Materials;

public interface ICpmMaterialAppService : ICrudAppService<CpmMaterialDto, Guid,
    CpmMaterialPagedAndSortedResultRequestDto, CreateCpmMaterialDto, UpdateCpmMaterialDto>
{
    Task<ListResultDto<CpmMaterialDto>> GetAllListAsync();
}
