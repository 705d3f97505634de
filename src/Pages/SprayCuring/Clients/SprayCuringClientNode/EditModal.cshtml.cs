/*
 * Modal that edits a node's descriptive fields. GET needs both ClientId, to get the name through
 * InitAsync, and Id, to load the node. POST maps the form and updates the node by Id.
 */
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode;

/// <summary>
/// Modal page that edits one node; Id is the node's id, ClientId its client's.
/// </summary>
public class EditModalModel : SprayCuringClientNodePageModel
{
    private readonly ISprayCuringClientNodeAppService _service;

    /// <summary>
    /// SupportsGet binds it from the query on GET and from the form on POST, so both handlers work
    /// on the same node.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    public EditModalModel(ISprayCuringClientNodeAppService service)
    {
        this._service = service;
    }

    public virtual async Task OnGetAsync()
    {
        await this.InitAsync();

        var dto = await this._service.GetAsync(this.Id);

        this.ViewModel = this.ObjectMapper.Map<SprayCuringClientNodeDto, CreateEditSprayCuringClientNodeViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = this.ObjectMapper.Map<CreateEditSprayCuringClientNodeViewModel, CreateUpdateSprayCuringClientNodeDto>(this.ViewModel);

        // The service's Write ignores any ClientId in the input, so the node keeps its client.
        await this._service.UpdateAsync(this.Id, input);

        return this.NoContent();
    }
}
