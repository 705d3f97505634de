/*
 * Page model for a modal that edits one auto-time record. OnGetAsync loads the record by Id and
 * maps it into the view model. OnPostAsync maps the bound view model back to an update DTO, sends
 * it under the same Id, and returns an empty 204.
 */
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime;

public class EditModalModel : SprayCuringSharedPageModel
{
    private readonly ISprayCuringClientAutoTimeAppService _service;

    /// <summary>
    /// Bound on GET from the request and on POST from the hidden field, so both handlers address
    /// the same record.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditSprayCuringClientAutoTimeViewModel ViewModel { get; set; } = default!;

    public EditModalModel(ISprayCuringClientAutoTimeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<SprayCuringClientAutoTimeDto, EditSprayCuringClientAutoTimeViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {

        var input = ObjectMapper.Map<EditSprayCuringClientAutoTimeViewModel, UpdateSprayCuringClientAutoTimeDto>(ViewModel);

        await _service.UpdateAsync(Id, input);

        return NoContent();
    }
}
