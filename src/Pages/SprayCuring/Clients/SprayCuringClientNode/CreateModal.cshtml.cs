/*
 * Modal that adds a node to a controller. GET checks the client through InitAsync and seeds the
 * form with its ClientId. POST maps the form to the create DTO, and the service assigns the new
 * Id.
 */
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode;

/// <summary>
/// Modal page that creates a node under the client given by ClientId.
/// </summary>
public class CreateModalModel : SprayCuringClientNodePageModel
{
    private readonly ISprayCuringClientNodeAppService _service;

    public CreateModalModel(ISprayCuringClientNodeAppService service)
    {
        this._service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // Throws KeyNotFoundException for an unknown ClientId, so the form is never shown for a
        // missing client.
        await this.InitAsync();

        this.ViewModel = new CreateEditSprayCuringClientNodeViewModel
        {
            ClientId = this.ClientId
        };
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = this.ObjectMapper.Map<CreateEditSprayCuringClientNodeViewModel, CreateUpdateSprayCuringClientNodeDto>(this.ViewModel);

        await this._service.CreateAsync(input);

        // Returns an empty 204 response; the created id is not returned.
        return this.NoContent();
    }
}
