/*
 * Create input for a material record: material id and count.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class CreateMaterialRecordDto
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }
}
