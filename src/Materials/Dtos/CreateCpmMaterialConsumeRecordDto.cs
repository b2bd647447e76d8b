/*
 * Create input for a consume record: material id and count.
 */
namespace Zalvotia.Ics.MaterialManagement.Materials.Dtos;

public class CreateCpmMaterialConsumeRecordDto
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }
}
