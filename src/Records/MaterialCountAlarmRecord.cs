using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class MaterialCountAlarmRecord : Entity<Guid>
{
    public Guid MaterialId { get; set; }

    /// <summary>
    /// The material's stock after the change that raised the alarm.
    /// </summary>
    public double Count { get; set; }

    public double AlarmCount { get; set; }

    public DateTime CreationTime { get; set; }
}
