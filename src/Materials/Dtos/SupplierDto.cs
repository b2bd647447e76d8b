/*
 * Supplier shape used in material DTOs; it carries only the supplier name.
 */
namespace Zalvotia.Ics.MaterialManagement.Materials.Dtos;

public class SupplierDto
{
    public string Name { get; set; }
}
