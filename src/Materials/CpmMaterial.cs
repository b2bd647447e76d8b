/*
 * Material entity holding catalogue fields, a supplier stored in the material's own row, a stock
 * Count changed by movement and consume records, and the AlarmCount threshold.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.MaterialManagement.Materials;

public class CpmMaterial : Entity<Guid>
{
    public string Code { get; set; }

    public string Name { get; set; }

    public string Model { get; set; }

    public string Unit { get; set; }

    public double Price { get; set; }

    public Supplier Supplier { get; set; }

    public string Manufacturer { get; set; }

    public string Agent { get; set; }

    public double Count { get; set; }

    public double AlarmCount { get; set; }
}
