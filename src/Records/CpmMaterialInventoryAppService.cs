/*
 * CRUD service for stock movements that keeps each material's Count in step with them. Each write
 * turns a movement into a signed delta and passes it to CpmMaterialManager before the inherited
 * create, update or delete runs on the same scoped context. Listing can be narrowed to one
 * material.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Materials;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records;

/// <summary>
/// Update takes the old movement back and applies the new; delete takes it back.
/// </summary>
public class CpmMaterialInventoryAppService
    : CrudAppService<CpmMaterialInventory, CpmMaterialInventoryDto, Guid, CpmMaterialInventoryGetListInput,
        CreateUpdateCpmMaterialInventoryDto, CreateUpdateCpmMaterialInventoryDto>, ICpmMaterialInventoryAppService
{
    private readonly CpmMaterialManager _materialManager;

    public CpmMaterialInventoryAppService(MaterialManagementDbContext dbContext, CpmMaterialManager materialManager)
        : base(dbContext)
    {
        _materialManager = materialManager;
    }

    public override async Task<CpmMaterialInventoryDto> CreateAsync(CreateUpdateCpmMaterialInventoryDto input)
    {
        await _materialManager.ChangeCountAsync(input.MaterialId, GetDelta(input.Type, input.Count));
        return await base.CreateAsync(input);
    }

    public override async Task<CpmMaterialInventoryDto> UpdateAsync(Guid id, CreateUpdateCpmMaterialInventoryDto input)
    {
        var inventory = await GetEntityAsync(id);
        // E.g. an In of 5 changed to an Out of 3 on the same material applies -5, then -3. If the
        // new material id is unknown, the exception is thrown before this call reaches
        // SaveChanges.
        await _materialManager.ChangeCountAsync(inventory.MaterialId, -GetDelta(inventory.Type, inventory.Count));
        await _materialManager.ChangeCountAsync(input.MaterialId, GetDelta(input.Type, input.Count));
        return await base.UpdateAsync(id, input);
    }

    public override async Task DeleteAsync(Guid id)
    {
        var inventory = await GetEntityAsync(id);
        // Reversing an Out of 4 adds 4 back. Reversing an In of 4 subtracts 4, which can leave
        // Count under AlarmCount and add an alarm.
        await _materialManager.ChangeCountAsync(inventory.MaterialId, -GetDelta(inventory.Type, inventory.Count));
        await base.DeleteAsync(id);
    }

    protected override IQueryable<CpmMaterialInventory> CreateFilteredQuery(CpmMaterialInventoryGetListInput input)
    {
        return base.CreateFilteredQuery(input)
            .Where(inventory => input.MaterialId == null || inventory.MaterialId == input.MaterialId);
    }

    /// <summary>
    /// Only In counts as incoming; any other value negates the count. E.g. In 5 gives +5 and Out 5
    /// gives -5.
    /// </summary>
    private static double GetDelta(CpmMaterialInventoryType type, double count)
    {
        return type == CpmMaterialInventoryType.In ? count : -count;
    }
}
