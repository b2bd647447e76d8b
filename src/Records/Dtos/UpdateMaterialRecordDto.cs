/*
 * Update input for a material record, with the same fields as create. The check state is not among
 * them.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class UpdateMaterialRecordDto : CreateMaterialRecordDto
{
}
