/*
 * Shared create and update input for a stock movement: material, direction and amount.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class CreateUpdateCpmMaterialInventoryDto
{
    public Guid MaterialId { get; set; }

    public CpmMaterialInventoryType Type { get; set; }

    public double Count { get; set; }
}
