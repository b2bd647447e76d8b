/*
 * Record of a material amount with quality check state, which the service's check call sets.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class MaterialRecord : Entity<Guid>
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }

    public bool IsChecked { get; set; }

    public bool IsQualified { get; set; }

    public DateTime? CheckTime { get; set; }
}
