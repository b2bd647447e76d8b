/*
 * Update input for a consume record, with the same fields as create.
 */
namespace Zalvotia.Ics.MaterialManagement.Materials.Dtos;

public class UpdateCpmMaterialConsumeRecordDto : CreateCpmMaterialConsumeRecordDto
{
}
