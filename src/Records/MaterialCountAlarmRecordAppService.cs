/*
 * Read-only service over stock alarms: get one by id, or a paged and sorted list, optionally for
 * one material. In this code alarms are added only by CpmMaterialManager.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class MaterialCountAlarmRecordAppService
    : ReadOnlyAppService<MaterialCountAlarmRecord, MaterialCountAlarmRecordDto, Guid,
        MaterialCountAlarmRecordGetListInput>, IMaterialCountAlarmRecordAppService
{
    public MaterialCountAlarmRecordAppService(MaterialManagementDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// A null MaterialId leaves every alarm in the list.
    /// </summary>
    protected override IQueryable<MaterialCountAlarmRecord> CreateFilteredQuery(MaterialCountAlarmRecordGetListInput input)
    {
        return base.CreateFilteredQuery(input)
            .Where(alarm => input.MaterialId == null || alarm.MaterialId == input.MaterialId);
    }
}
