/*
 * Create input for an inventory detail: material id and count.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class CreateMaterialInventoryDetailDto
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }
}
