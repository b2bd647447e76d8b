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
    private readonly MaterialManagementDbContext _dbContext;

    public CpmMaterialAppService(MaterialManagementDbContext dbContext) : base(dbContext)
    {
        _dbContext = dbContext;
    }

    public virtual async Task<ListResultDto<CpmMaterialDto>> GetAllListAsync()
    {
        var materials = await _dbContext.CpmMaterials.OrderBy(material => material.Code).ToListAsync();
        return new(materials.Adapt<List<CpmMaterialDto>>());
    }
}
