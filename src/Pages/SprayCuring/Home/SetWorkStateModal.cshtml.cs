/*
 * Home-page version of the node work-state modal, which needs only the node Id. GET loads the
 * node, then its client by node.ClientId for the name, and preselects running. POST writes only
 * WorkState.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Home
{
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

    public class SetWorkStateModalModel : SprayCuringSharedPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;
        private readonly ISprayCuringClientAppService _clientService;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SetWorkStateEditSprayCuringClientNodeViewModel ViewModel { get; set; }

        public SetWorkStateModalModel(ISprayCuringClientAppService clientService, ISprayCuringClientNodeAppService service)
        {
            _clientService = clientService;
            _service = service;
        }
        public async Task OnGetAsync(System.Guid clientId)
        {
            // An unknown Id throws KeyNotFoundException before the client lookup.
            var node = await _service.GetAsync(Id);

            // Unlike the clients version, the client comes from the node itself, so the name shown
            // always matches the node's owner.
            var client = await _clientService.GetAsync(node.ClientId);

            ViewModel = new SetWorkStateEditSprayCuringClientNodeViewModel
            {
                ClientId=node.ClientId,
                ClientName=client.Name,
                Name=node.Name,
                Code=node.Code,
                WorkState=Zalvotia.Ics.SprayCuring.Enums.SparyCuringNodeState.running
            };
        }

        /// <summary>
        /// Only Id is used; the form's ClientId and name play no part in the update.
        /// </summary>
        public virtual async Task<IActionResult> OnPostAsync()
        {
            await _service.SetWorkStateAsync(new SprayCuringClientNodeSetWorkStateDto
            {
                NodeId = Id,
                State = ViewModel.WorkState
            });

            return NoContent();
        }
    }
}
