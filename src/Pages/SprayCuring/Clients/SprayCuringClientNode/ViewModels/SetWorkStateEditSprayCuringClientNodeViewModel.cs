/*
 * Form model for setting a node's work state: a hidden client Guid, a read-only client name, code
 * and name, and the SparyCuringNodeState enum shown as inline radio buttons, one per enum member.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SprayCuring.Enums;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class SetWorkStateEditSprayCuringClientNodeViewModel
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
    /// Adding a member to the enum adds a radio option without any change here.
    /// </summary>
    [Display(Name = "SprayCuringClientNodeWorkState")]
    [AbpRadioButton(Inline = true)]
    public SparyCuringNodeState WorkState { get; set; }
}
