/*
 * Registers the host module's ABP modules and initializes them, which creates the database, then
 * maps controllers and runs.
 */
using Zalvotia.Ics.MaterialManagement;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<MaterialManagementHttpApiHostModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);
app.MapControllers();
await app.RunAsync();
