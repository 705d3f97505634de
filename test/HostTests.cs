/*
 * Checks sign-in on /SprayCuring/Home. The page first answers an anonymous client with a redirect
 * to /Account/Login. Once a user name is posted there, the same client, which keeps the cookie,
 * gets the page showing that name.
 */
using System.Net;

namespace Zalvotia.Ics.SprayCuring.Tests;

public class HostTests(SprayCuringFactory host) : IClassFixture<SprayCuringFactory>
{
    [Fact]
    public async Task Home_sends_an_anonymous_user_to_sign_in_and_shows_a_signed_in_one_the_page()
    {
        var anonymous = await host.Browser.GetAsync("/SprayCuring/Home");
        Assert.Equal(HttpStatusCode.Redirect, anonymous.StatusCode);
        Assert.StartsWith("/Account/Login", anonymous.Headers.Location!.PathAndQuery);

        await host.Browser.PostAsync("/Account/Login", new FormUrlEncodedContent(new Dictionary<string, string> { ["UserName"] = "alice" }));
        var home = await host.Browser.GetAsync("/SprayCuring/Home");
        Assert.Equal(HttpStatusCode.OK, home.StatusCode);
        Assert.Contains("alice", await home.Content.ReadAsStringAsync());
    }
}
