/*
 * Shows a node's spray rule in a modal and saves the rule the user posts. On GET, InitAsync first
 * reads the controller's name, then the node is loaded and its rule is copied into the form. On
 * POST, the three rule fields go to the node service together with the bound node Id.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class SetRuleModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        /// <summary>
        /// Bound from the query string on GET and written into a hidden field, so the POST receives
        /// the same node id.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SetRuleSprayCuringClientNodeViewModel ViewModel { get; set; }

        public SetRuleModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            // Sets ClientName from the bound ClientId, and the form below copies it, so this call
            // has to come first.
            await InitAsync();

            var node = await this._service.GetAsync(Id);

            // The form is prefilled with the node's current rule values, so an untouched form
            // posts them back unchanged.
            ViewModel = new SetRuleSprayCuringClientNodeViewModel
            {
                ClientName=ClientName,
                Name = node.Name,
                Code = node.Code,
                Rule= node.Rule,
                RuleTime= node.RuleTime,
                RuleCount = node.RuleCount
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The node id travels as a separate argument. The input record carries only the three
            // rule fields.
            await _service.SetRuleAsync(Id, new SprayCuringClientNodeSetRuleInpurtDto
            {
                Rule=ViewModel.Rule,
                RuleTime=ViewModel.RuleTime,
                RuleCount=ViewModel.RuleCount
            });

            // Success answers 204 with no body.
            return NoContent();
        }
    }
}
