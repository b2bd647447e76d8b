/*
 * Update input for a consume record, with the same fields as create.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class UpdateMaterialConsumeRecordDto : CreateMaterialConsumeRecordDto
{
}
