using System.Net;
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
    /// GETs a page and reads its form's fields as a browser would post them: inputs (checked radios only), the
    /// selected (else the first) option of each select, each textarea, and the antiforgery token.
    /// </summary>
    public async Task<(string Html, Dictionary<string, string> Fields)> OpenAsync(string url)
    {
        var html = await Browser.GetStringAsync(url);
        var fields = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(html, "<input [^>]*>"))
        {
            string Attribute(string name) => WebUtility.HtmlDecode(Regex.Match(input.Value, $" {name}=\"([^\"]*)\"").Groups[1].Value);
            if (Attribute("type") != "radio" || input.Value.Contains("checked"))
            {
                fields[Attribute("name")] = Attribute("value");
            }
        }

        foreach (Match select in Regex.Matches(html, "<select [^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(select.Groups[2].Value, "<option (selected=\"selected\" )?value=\"([^\"]*)\"");
            fields[select.Groups[1].Value] = (options.FirstOrDefault(option => option.Groups[1].Success) ?? options[0]).Groups[2].Value;
        }

        foreach (Match textArea in Regex.Matches(html, "<textarea [^>]*name=\"([^\"]+)\"[^>]*>\\s*(.*?)</textarea>", RegexOptions.Singleline))
        {
            fields[textArea.Groups[1].Value] = WebUtility.HtmlDecode(textArea.Groups[2].Value);
        }

        return (html, fields);
    }

    public Task<HttpResponseMessage> PostAsync(string url, Dictionary<string, string> fields) =>
        Browser.PostAsync(url, new FormUrlEncodedContent(fields));
}
