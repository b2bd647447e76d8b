/*
 * Pass statistics for one material over its checked records. Rate is QualifiedCount divided by
 * CheckedCount, from 0 to 1.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class MaterialRecordMaterialRateDto
{
    public Guid MaterialId { get; set; }

    public string MaterialName { get; set; }

    public int CheckedCount { get; set; }

    public int QualifiedCount { get; set; }

    public double Rate { get; set; }
}
