/*
 * Form model behind the set work time modal. Client name, code and name are read-only, and only
 * the two double times can be edited and are used on post.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class SetWorkTimeSprayCuringClientNodeViewModel
{
    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientName")]
    public string ClientName { get; set; } = default!;

    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientNodeCode")]
    public string Code { get; set; } = default!;

    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientNodeName")]
    public string Name { get; set; } = default!;

    [Display(Name = "SprayCuringClientNodeWorkTime")]
    public double WorkTime { get; set; }

    [Display(Name = "SprayCuringClientNodeWaitTime")]
    public double WaitTime { get; set; }
}
