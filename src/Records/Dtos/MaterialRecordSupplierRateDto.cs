/*
 * Pass statistics for one supplier over checked records, with Rate from 0 to 1. SupplierName may
 * be null.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class MaterialRecordSupplierRateDto
{
    public string SupplierName { get; set; }

    public int CheckedCount { get; set; }

    public int QualifiedCount { get; set; }

    public double Rate { get; set; }
}
