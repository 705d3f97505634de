/*
 * Home-page version of the state modal. It looks the client up directly instead of using the
 * clients base page, fills the form from the stored row and preselects stopped. POST overwrites
 * the state the same way the clients version does.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Home
{
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels;

    public class SetStateModalModel : SprayCuringSharedPageModel
    {
        private readonly ISprayCuringClientAppService _clientService;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid ClientId { get; set; }

        [BindProperty]
        public SetStateEditSprayCuringClientViewModel ViewModel { get; set; }

        public SetStateModalModel(ISprayCuringClientAppService clientService)
        {
            _clientService = clientService;
        }
        public async Task OnGetAsync()
        {
            // An unknown ClientId throws KeyNotFoundException.
            var client = await _clientService.GetAsync(ClientId);

            // ClientId is taken from the loaded row, so the hidden field echoes the stored id.
            ViewModel = new SetStateEditSprayCuringClientViewModel
            {
                ClientId= client.Id,
                ClientName= client.Name,
                WorkState=Zalvotia.Ics.SprayCuring.Enums.SparyCuringClientState.stopped
            };
        }

        /// <summary>
        /// ClientId comes from the posted hidden field in ViewModel, not from the bound page
        /// property.
        /// </summary>
        public virtual async Task<IActionResult> OnPostAsync()
        {
            await _clientService.SetStateAsync(new SprayCuringClientSetClientStateDto
            {
                ClientId=ViewModel.ClientId,
                State=ViewModel.WorkState
            });

            return NoContent();
        }
    }
}
