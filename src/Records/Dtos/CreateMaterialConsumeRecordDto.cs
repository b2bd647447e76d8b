/*
 * Create input for a consume record: the material and the amount taken from stock.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class CreateMaterialConsumeRecordDto
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }
}
