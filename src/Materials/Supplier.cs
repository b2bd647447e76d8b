/*
 * Supplier value owned by a material, so EF Core stores it in the material's row.
 */
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.MaterialManagement.Materials;

[Owned]
public class Supplier
{
    public string Name { get; set; }
}
