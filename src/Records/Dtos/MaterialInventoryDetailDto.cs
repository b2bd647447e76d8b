/*
 * Output shape of an inventory detail: material id and count.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class MaterialInventoryDetailDto : EntityDto<Guid>
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }
}
