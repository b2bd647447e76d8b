/*
 * Output shape of a consume record: material id and consumed count.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Materials.Dtos;

public class CpmMaterialConsumeRecordDto : EntityDto<Guid>
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }
}
