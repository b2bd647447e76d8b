/*
 * List input for alarms; a set MaterialId keeps only that material's alarms.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class MaterialCountAlarmRecordGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? MaterialId { get; set; }
}
