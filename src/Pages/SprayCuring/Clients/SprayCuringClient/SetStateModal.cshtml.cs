/*
 * Modal that sets a controller's state from the clients pages. GET loads the client name through
 * the base InitAsync and preselects running. POST sends the view model's ClientId and the chosen
 * state, then replies 204 with no body.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient
{
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels;

    public class SetStateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientAppService _clientService;

        [BindProperty]
        public SetStateEditSprayCuringClientViewModel ViewModel { get; set; }

        public SetStateModalModel(ISprayCuringClientAppService clientService)
        {
            _clientService = clientService;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            // The radio starts at running whatever the stored state is, since the current state is
            // never read.
            ViewModel = new SetStateEditSprayCuringClientViewModel
            {
                ClientId=ClientId,
                ClientName=ClientName,
                WorkState=Zalvotia.Ics.SprayCuring.Enums.SparyCuringClientState.running
            };
        }

        /// <summary>
        /// Uses ViewModel.ClientId, posted back from the hidden field, not the page's ClientId.
        /// InitAsync is not called here, so ClientName stays unset.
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
