/*
 * Base for the modals under a controller: it binds ClientId on GET and POST, and InitAsync looks
 * up the client's name.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients
{
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using global::Zalvotia.Ics.SprayCuring.Clients;

    public class SprayCuringClientPageModel : SprayCuringSharedPageModel
    {

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid ClientId { get; set; }

        /// <summary>
        /// Null until InitAsync runs; handlers that skip InitAsync, such as the POSTs, never fill
        /// it.
        /// </summary>
        public string ClientName { get; set; }

        public virtual async Task InitAsync()
        {
            // Resolved lazily, so subclasses need not inject the client service. An unknown
            // ClientId throws KeyNotFoundException.
            var service = LazyServiceProvider.LazyGetRequiredService<ISprayCuringClientAppService>();

            var client = await service.GetAsync(ClientId);

            this.ClientName = client.Name;
        }
    }
}
