/*
 * Modal that starts or stops a node from the clients pages. GET loads the client name and the
 * node. POST writes only WorkState through the service, using the page's Id.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class SetWorkStateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SetWorkStateEditSprayCuringClientNodeViewModel ViewModel { get; set; }

        public SetWorkStateModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            var node = await this._service.GetAsync(Id);

            // Preselects running whatever the node's stored WorkState is, unlike the auto-time
            // modal, which shows the stored flag.
            ViewModel = new SetWorkStateEditSprayCuringClientNodeViewModel
            {
                ClientId=ClientId,
                ClientName=ClientName,
                Name=node.Name,
                Code=node.Code,
                WorkState=Zalvotia.Ics.SprayCuring.Enums.SparyCuringNodeState.running
            };
        }

        /// <summary>
        /// Other run settings such as Rule and the times are left unchanged.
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
