/*
 * Host module that depends on the HTTP API module and registers the EF Core context on SQLite with
 * the "Default" connection string. At start-up it creates the database and schema if no database
 * exists yet, and leaves an existing one unchanged.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;

namespace Zalvotia.Ics.MaterialManagement;

[DependsOn(typeof(MaterialManagementHttpApiModule))]
public class MaterialManagementHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration().GetConnectionString("Default");
        context.Services.AddDbContext<MaterialManagementDbContext>(options => options.UseSqlite(connectionString));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // AddDbContext registers the context as scoped, so it is resolved from a new scope that
        // disposes it afterwards.
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<MaterialManagementDbContext>().Database.EnsureCreated();
    }
}
