/*
 * Home page that only signed-in users reach; OnGet does nothing before rendering.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Home
{
    using Microsoft.AspNetCore.Authorization;

    [Authorize]
    public class IndexModel : SprayCuringSharedPageModel
    {
        public virtual void OnGet ()
        {
            return;
        }
    }
}
