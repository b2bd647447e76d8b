/*
 * Record of stock taken out for one material.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class MaterialConsumeRecord : Entity<Guid>
{
    public Guid MaterialId { get; set; }

    public double Count { get; set; }
}
