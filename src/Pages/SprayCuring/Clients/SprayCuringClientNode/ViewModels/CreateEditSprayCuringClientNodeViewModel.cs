/*
 * Form model shared by node create and edit: a hidden client Guid, a name, an optional code, an
 * order, an optional component and a four-row remark.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class CreateEditSprayCuringClientNodeViewModel
{
    [HiddenInput]
    [Display(Name = "SprayCuringClientNodeClientId")]
    public Guid ClientId { get; set; }

    [Display(Name = "SprayCuringClientNodeName")]
    public string Name { get; set; } = default!;

    [Display(Name = "SprayCuringClientNodeCode")]
    public string? Code { get; set; }

    [Display(Name = "SprayCuringClientNodeOrder")]
    public int Order { get; set; }

    /// <summary>
    /// The string must match the page's ComponentList property by name, because that property
    /// supplies the options.
    /// </summary>
    [SelectItems("ComponentList")]
    [Display(Name = "SprayCuringClientNodeComponentId")]
    public Guid? ComponentId { get; set; }

    [TextArea(Rows = 4)]
    [Display(Name = "SprayCuringClientNodeRemark")]
    public string? Remark { get; set; }
}
