/*
 * Stock movement record: a material, a direction (in or out) and an amount.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class CpmMaterialInventory : Entity<Guid>
{
    public Guid MaterialId { get; set; }

    public CpmMaterialInventoryType Type { get; set; }

    public double Count { get; set; }
}
