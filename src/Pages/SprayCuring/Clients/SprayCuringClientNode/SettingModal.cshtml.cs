/*
 * Modal that edits all of a node's run settings at once. GET maps the node DTO into the form. POST
 * maps the form back to the settings input and overwrites all seven settings by Id.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class SettingModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SettingSprayCuringClientNodeViewModel ViewModel { get; set; }

        public SettingModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            var dto = await _service.GetAsync(Id);


            ViewModel = ObjectMapper.Map<SprayCuringClientNodeDto, SettingSprayCuringClientNodeViewModel>(dto);

            // Set after mapping, because the node DTO carries no client name.
            ViewModel.ClientName = ClientName;

        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Every setting takes the posted value, so a value the form leaves at its default is
            // written as that default.
            var input = ObjectMapper.Map<SettingSprayCuringClientNodeViewModel,SprayCuringClientNodeSettingInputDto>(ViewModel);

            await _service.SettingAsync(Id, input);

            return NoContent();
        }
    }
}
