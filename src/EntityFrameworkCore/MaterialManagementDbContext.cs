/*
 * EF Core context with six entity sets: materials, plus five record kinds that point back to a
 * material by its id. The host module registers it for SQLite and creates its schema at start-up,
 * and the app services read and write through it.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Materials;
using Zalvotia.Ics.MaterialManagement.Records;

namespace Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;

public class MaterialManagementDbContext : DbContext
{
    public MaterialManagementDbContext(DbContextOptions<MaterialManagementDbContext> options) : base(options)
    {
    }

    public DbSet<CpmMaterial> CpmMaterials { get; set; }

    public DbSet<CpmMaterialInventory> CpmMaterialInventories { get; set; }

    public DbSet<MaterialConsumeRecord> MaterialConsumeRecords { get; set; }

    public DbSet<MaterialCountAlarmRecord> MaterialCountAlarmRecords { get; set; }

    public DbSet<MaterialInventoryDetail> MaterialInventoryDetails { get; set; }

    public DbSet<MaterialRecord> MaterialRecords { get; set; }
}
