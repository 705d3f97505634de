/*
 * Form model for switching a node's IsAutoTime flag: a hidden client Guid, a read-only client
 * name, code and name, and the flag rendered as inline radio buttons instead of a checkbox.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class SetSprayCuringClientNodeIsAutoTimeViewModel
{
    [HiddenInput]
    [Display(Name = "SprayCuringClientNodeClientId")]
    public Guid ClientId { get; set; }

    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientName")]
    public string ClientName { get; set; } = default!;

    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientNodeCode")]
    public string Code { get; set; } = default!;

    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientNodeName")]
    public string Name { get; set; } = default!;

    /// <summary>
    /// Because bool is not nullable, a post with no selection binds false.
    /// </summary>
    [Display(Name = "SprayCuringClientNodeIsAutoTime")]
    [AbpRadioButton(Inline = true)]
    public bool IsAutoTime { get; set; }
}
