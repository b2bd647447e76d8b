/*
 * Hosts the app in memory for tests, with its Default connection string pointed at a new database
 * file in the temp folder for each factory instance; the file is deleted on disposal.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class MaterialManagementFactory : WebApplicationFactory<Program>
{
    private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"material-management-{Guid.NewGuid()}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // Pooling=False keeps no pooled connection open after use, which lets Dispose delete the
        // file.
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_databasePath};Pooling=False");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Runs after base.Dispose so the host has shut down first.
        File.Delete(_databasePath);
    }
}
