/*
 * Output shape of a stock movement: material id, direction and amount.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class CpmMaterialInventoryDto : EntityDto<Guid>
{
    public Guid MaterialId { get; set; }

    public CpmMaterialInventoryType Type { get; set; }

    public double Count { get; set; }
}
