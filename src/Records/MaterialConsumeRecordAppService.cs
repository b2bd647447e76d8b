/*
 * CRUD service for consume records that keeps each material's Count in step with them. Creating a
 * record subtracts its amount through CpmMaterialManager before the inherited write runs on the
 * same scoped context. Listing can be narrowed to one material.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Materials;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records;

/// <summary>
/// Update takes the old consumption back and applies the new; delete gives it back.
/// </summary>
public class MaterialConsumeRecordAppService
    : CrudAppService<MaterialConsumeRecord, MaterialConsumeRecordDto, Guid, MaterialConsumeRecordGetListInput,
        CreateMaterialConsumeRecordDto, UpdateMaterialConsumeRecordDto>, IMaterialConsumeRecordAppService
{
    private readonly CpmMaterialManager _materialManager;

    public MaterialConsumeRecordAppService(MaterialManagementDbContext dbContext, CpmMaterialManager materialManager)
        : base(dbContext)
    {
        _materialManager = materialManager;
    }

    public override async Task<MaterialConsumeRecordDto> CreateAsync(CreateMaterialConsumeRecordDto input)
    {
        // Subtracting first means an unknown material id throws before any record is added. E.g.
        // Count 3 and a consumption of 5 give -2.
        await _materialManager.ChangeCountAsync(input.MaterialId, -input.Count);
        return await base.CreateAsync(input);
    }

    public override async Task<MaterialConsumeRecordDto> UpdateAsync(Guid id, UpdateMaterialConsumeRecordDto input)
    {
        // An unknown record id throws EntityNotFoundException here, before any count changes.
        var record = await GetEntityAsync(id);
        await _materialManager.ChangeCountAsync(record.MaterialId, record.Count);
        // E.g. a record of 4 changed to 6 on the same material applies +4, then -6: a net drop of
        // 2.
        await _materialManager.ChangeCountAsync(input.MaterialId, -input.Count);
        return await base.UpdateAsync(id, input);
    }

    public override async Task DeleteAsync(Guid id)
    {
        var record = await GetEntityAsync(id);
        await _materialManager.ChangeCountAsync(record.MaterialId, record.Count);
        await base.DeleteAsync(id);
    }

    protected override IQueryable<MaterialConsumeRecord> CreateFilteredQuery(MaterialConsumeRecordGetListInput input)
    {
        return base.CreateFilteredQuery(input)
            .Where(record => input.MaterialId == null || record.MaterialId == input.MaterialId);
    }
}
