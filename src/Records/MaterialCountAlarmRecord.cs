/*
 * Alarm written by CpmMaterialManager when a count change leaves Count below AlarmCount.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class MaterialCountAlarmRecord : Entity<Guid>
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }

    public double AlarmCount { get; set; }

    public DateTime CreationTime { get; set; }
}
