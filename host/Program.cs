/*
 * Web host startup: registers the module tree, builds the app, initializes the modules, then sets
 * up the pipeline and runs.
 */
using Volo.Abp;
using Zalvotia.Ics.SprayCuring.Web.Host;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<SprayCuringWebHostModule>();
builder.Services.AddSignInStandIn();

var app = builder.Build();
// Runs every module's initialization, including database creation, on the built provider before
// any request is served.
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
// Authentication must come before authorization so that the user is known when [Authorize] pages
// are checked.
app.UseAuthentication();
app.UseAuthorization();
app.MapSignInStandIn();
app.MapRazorPages();
app.Run();

public partial class Program
{
}
