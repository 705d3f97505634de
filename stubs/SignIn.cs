// Stand-in for the sign-in service that the rest of the system provides: a cookie, and /Account/Login signs in the
// user name typed there, with no password. An empty name signs nobody in.
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Microsoft.Extensions.DependencyInjection;

public static class SignInStandIn
{
    private const string Form = "<form method=\"post\"><label>User name <input name=\"UserName\" /></label> <button type=\"submit\">Sign in</button></form>";

    public static IServiceCollection AddSignInStandIn(this IServiceCollection services)
    {
        services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
        return services.AddAuthorization();
    }

    public static void MapSignInStandIn(this IEndpointRouteBuilder endpoints)
    {
        endpoints.MapGet("/Account/Login", () => Results.Content(Form, "text/html"));
        endpoints.MapPost("/Account/Login", async (HttpContext http, string? returnUrl) =>
        {
            var userName = (await http.Request.ReadFormAsync())["UserName"].ToString();
            if (string.IsNullOrWhiteSpace(userName))
            {
                return Results.Content(Form, "text/html");
            }

            var identity = new ClaimsIdentity([new Claim(ClaimTypes.Name, userName)], CookieAuthenticationDefaults.AuthenticationScheme);
            await http.SignInAsync(new ClaimsPrincipal(identity));
            return Results.LocalRedirect(string.IsNullOrEmpty(returnUrl) ? "/" : returnUrl);
        });
    }
}
