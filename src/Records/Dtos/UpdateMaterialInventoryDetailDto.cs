/*
 * Update input for an inventory detail, with the same fields as create.
 */
namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class UpdateMaterialInventoryDetailDto : CreateMaterialInventoryDetailDto
{
}
