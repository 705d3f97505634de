/*
 * Base page model for client node pages. It carries the bound ClientId and view model, and
 * InitAsync uses ClientId to look up the client's name and to build the component dropdown.
 */
using System.Collections.Immutable;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Components;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode;

public abstract class SprayCuringClientNodePageModel : SprayCuringSharedPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid ClientId { get; set; }

    public string ClientName { get; set; } = default!;

    public List<SelectListItem> ComponentList { get; set; } = default !;

    [BindProperty]
    public CreateEditSprayCuringClientNodeViewModel ViewModel { get; set; } = default!;


    /// <summary>
    /// Needs ClientId already bound. Both services are resolved from the lazy provider when this
    /// runs, not injected through a constructor.
    /// </summary>
    protected virtual async Task InitAsync()
    {
        var clientService = LazyServiceProvider.LazyGetRequiredService<ISprayCuringClientAppService>();

        var client = await clientService.GetAsync(this.ClientId);
        this.ClientName = client.Name;

        var componentService = this.LazyServiceProvider.GetRequiredService<ISprayCuringComponentAppService>();

        var componentList = await componentService.GetAllListAsync();

        this.ComponentList = componentList.Items.Select(item =>
        {
            return new SelectListItem(item.Name, item.Id.ToString());
        }).ToList();
        // A blank first entry lets the ComponentId select stay empty, which binds to null for the
        // nullable Guid. For example, two components give three items.
        this.ComponentList.Insert(0, new SelectListItem("", ""));
    }
}
