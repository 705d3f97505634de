using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Enums;

namespace Zalvotia.Ics.SprayCuring.Tests;

/// <summary>
/// The host, on an SQLite file of its own; the browser-like client keeps cookies and follows no redirect.
/// </summary>
public class SprayCuringFactory : WebApplicationFactory<Program>
{
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"spraycuring-{Guid.NewGuid()}.db");

    public HttpClient Browser => field ??= CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_database}");

    public T Db<T>(Func<SprayCuringDbContext, T> work)
    {
        using var scope = Services.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<SprayCuringDbContext>();
        var result = work(dbContext);
        dbContext.SaveChanges();
        return result;
    }

    /// <summary>
    /// A stopped controller "Line 1" with a node "Nozzle A" (code N1).
    /// </summary>
    public SprayCuringClientNode AddNode() => Db(dbContext =>
    {
        var client = new SprayCuringClient { Id = Guid.NewGuid(), Name = "Line 1", State = SparyCuringClientState.stopped };
        var node = new SprayCuringClientNode { Id = Guid.NewGuid(), ClientId = client.Id, Name = "Nozzle A", Code = "N1", WorkTime = 3, WaitTime = 7 };
        dbContext.AddRange(client, node);
        return node;
    });

    /// <summary>
    /// GETs a form; then posts the fields with its antiforgery token, as a browser does.
    /// </summary>
    public async Task<(string Html, Func<Dictionary<string, string>, Task<HttpResponseMessage>> Post)> OpenAsync(string url)
    {
        var html = await Browser.GetStringAsync(url);
        var token = Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        return (html, fields =>
        {
            fields["__RequestVerificationToken"] = token;
            return Browser.PostAsync(url, new FormUrlEncodedContent(fields));
        });
    }
}
