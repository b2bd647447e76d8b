/*
 * Update input for a material, with the same fields and required checks as create.
 */
namespace Zalvotia.Ics.MaterialManagement.Materials.Dtos;

public class UpdateCpmMaterialDto : CreateCpmMaterialDto
{
}
