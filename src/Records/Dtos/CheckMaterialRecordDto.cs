/*
 * Check input for a material record: whether it passed.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class CheckMaterialRecordDto
{
    public bool IsQualified { get; set; }
}
