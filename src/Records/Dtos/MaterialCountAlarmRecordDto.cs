/*
 * Output shape of a stock alarm: material, count after the change, threshold, and local creation
 * time.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class MaterialCountAlarmRecordDto : EntityDto<Guid>
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }

    public double AlarmCount { get; set; }

    public DateTime CreationTime { get; set; }
}
