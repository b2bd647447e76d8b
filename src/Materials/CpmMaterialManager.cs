/*
 * Applies a signed change to one material's stock Count. When the new Count is under AlarmCount,
 * it queues an alarm row holding the new count, the threshold and the local time. The inventory
 * and consume services call it on each write.
 */
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Records;

namespace Zalvotia.Ics.MaterialManagement.Materials;

/// <summary>
/// The caller's SaveChanges saves the material and its alarm.
/// </summary>
public class CpmMaterialManager : ITransientDependency
{
    private readonly MaterialManagementDbContext _dbContext;

    public CpmMaterialManager(MaterialManagementDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task ChangeCountAsync(Guid materialId, double delta)
    {
        var material = await _dbContext.CpmMaterials.FindAsync(materialId)
            ?? throw new EntityNotFoundException(typeof(CpmMaterial), materialId);
        material.Count += delta;
        // The test is strictly below. E.g. with AlarmCount 10 and Count 12, a delta of -5 gives 7
        // and one alarm; a further -1 adds another.
        if (material.Count < material.AlarmCount)
        {
            _dbContext.MaterialCountAlarmRecords.Add(new MaterialCountAlarmRecord
            {
                MaterialId = materialId,
                Count = material.Count,
                AlarmCount = material.AlarmCount,
                CreationTime = DateTime.Now
            });
        }
    }
}
