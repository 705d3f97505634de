/*
 * Modal that switches a node's automatic timing on or off. GET loads the client name and the node
 * and shows the node's current IsAutoTime. POST sends only the node id and the flag.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class SetAutoTimeStateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SetSprayCuringClientNodeIsAutoTimeViewModel ViewModel { get; set; }

        public SetAutoTimeStateModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            // Throws KeyNotFoundException for an unknown Id.
            var node = await this._service.GetAsync(Id);

            // The client name comes from the requested ClientId, not from node.ClientId. The
            // checkbox starts at the node's stored value.
            ViewModel = new SetSprayCuringClientNodeIsAutoTimeViewModel
            {
                ClientId=ClientId,
                ClientName=ClientName,
                Name=node.Name,
                Code=node.Code,
                IsAutoTime=node.IsAutoTime
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // NodeId comes from the page's bound Id, not from the view model.
            await _service.SetIsAutoTimeAsync(new SetSprayCuringClientNodeIsAutoTimeDto
            {
                NodeId=Id,
                IsAutoTime=ViewModel.IsAutoTime
            });

            return NoContent();
        }
    }
}
