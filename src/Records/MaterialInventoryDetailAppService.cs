/*
 * Plain CRUD over inventory detail records, with an optional material filter. Unlike the movement
 * and consume services, its writes leave the material's Count untouched.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class MaterialInventoryDetailAppService
    : CrudAppService<MaterialInventoryDetail, MaterialInventoryDetailDto, Guid, MaterialInventoryDetailGetListInput,
        CreateMaterialInventoryDetailDto, UpdateMaterialInventoryDetailDto>, IMaterialInventoryDetailAppService
{
    public MaterialInventoryDetailAppService(MaterialManagementDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// A null MaterialId keeps every detail; a set one keeps only that material's details.
    /// </summary>
    protected override IQueryable<MaterialInventoryDetail> CreateFilteredQuery(MaterialInventoryDetailGetListInput input)
    {
        return base.CreateFilteredQuery(input)
            .Where(detail => input.MaterialId == null || detail.MaterialId == input.MaterialId);
    }
}
