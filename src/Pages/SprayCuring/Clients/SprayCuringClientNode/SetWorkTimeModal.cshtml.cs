/*
 * Modal page model for setting one client node's work and wait times. OnGetAsync first awaits the
 * inherited InitAsync and then reads the inherited ClientName. It then loads the node by Id and
 * copies its name, code and both times into the view model. OnPostAsync sends only the node Id and
 * the two posted times to SetAsync.
 */
using Zalvotia.Ics.SprayCuring.Enums;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode;

public class SetWorkTimeModalModel : SprayCuringClientPageModel
{
    private readonly ISprayCuringClientNodeAppService _service;
    private readonly ISprayCuringClientAppService _clientService;


    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }


    [BindProperty]
    public SetWorkTimeSprayCuringClientNodeViewModel ViewModel { get; set; } = default!;


    public SetWorkTimeModalModel(ISprayCuringClientAppService clientService, ISprayCuringClientNodeAppService service)
    {
        this._clientService = clientService;
        this._service = service;
    }

    public virtual async Task OnGetAsync()
    {
        await this.InitAsync();

        var node = await this._service.GetAsync(this.Id);

        this.ViewModel = new SetWorkTimeSprayCuringClientNodeViewModel
        {
            ClientName = this.ClientName,
            Name = node.Name,
            Code = node.Code,
            WorkTime = node.WorkTime,
            WaitTime = node.WaitTime,
        };
    }

    /// <summary>
    /// Client name, node name and code are display-only, so they are not sent back; the handler
    /// answers with a 204 and no body.
    /// </summary>
    public virtual async Task<IActionResult> OnPostAsync()
    {

        await this._service.SetAsync(new SprayCuringClientNodeSetWorkTimeDto()
        {
            NodeId = this.Id,
            WorkTime = this.ViewModel.WorkTime,
            WaitTime = this.ViewModel.WaitTime
        });

        return this.NoContent();
    }
}
