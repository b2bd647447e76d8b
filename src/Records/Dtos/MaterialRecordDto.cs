/*
 * Output shape of a material record, including its check state. CheckTime stays null until the
 * record is checked.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class MaterialRecordDto : EntityDto<Guid>
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }

    public bool IsChecked { get; set; }

    public bool IsQualified { get; set; }

    public DateTime? CheckTime { get; set; }
}
