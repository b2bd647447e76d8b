/*
 * CRUD service for materials built on the shared app service base. It adds an unpaged list of
 * every material, sorted by Code.
 */
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Materials.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Materials;

public class CpmMaterialAppService
    : CrudAppService<CpmMaterial, CpmMaterialDto, Guid, CpmMaterialPagedAndSortedResultRequestDto,
        CreateCpmMaterialDto, UpdateCpmMaterialDto>, ICpmMaterialAppService
{
    public CpmMaterialAppService(MaterialManagementDbContext dbContext) : base(dbContext)
    {
    }

    public virtual async Task<ListResultDto<CpmMaterialDto>> GetAllListAsync()
    {
        var materials = await DbContext.Set<CpmMaterial>().OrderBy(material => material.Code).ToListAsync();
        // Mapster maps by matching names, including the owned Supplier into SupplierDto.
        return new(materials.Adapt<List<CpmMaterialDto>>());
    }
}
