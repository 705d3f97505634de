/*
 * Form model that gathers a node's settings in one place: read-only client and node names, then
 * the work state, the rule with its time and count, the IsAutoTime flag as inline radio buttons,
 * and the work and wait times.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SprayCuring.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class SettingSprayCuringClientNodeViewModel
{
    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientName")]
    public string ClientName { get; set; } = default!;

    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientNodeName")]
    public string Name { get; set; } = default!;

    /// <summary>
    /// Unlike the dedicated work state form, WorkState and Rule carry no radio button attribute
    /// here, so they render with the default enum editor.
    /// </summary>
    [Display(Name = "SprayCuringClientNodeWorkState")]
    public SparyCuringNodeState WorkState { get; set; }

    [Display(Name = "SprayCuringClientNodeRule")]
    public SparyCuringNodeRule Rule { get; set; }

    [Display(Name = "SprayCuringClientNodeRuleTime")]
    public double RuleTime { get; set; }

    [Display(Name = "SprayCuringClientNodeRuleCount")]
    public int RuleCount { get; set; }

    [Display(Name = "SprayCuringClientNodeIsAutoTime")]
    [AbpRadioButton(Inline = true)]
    public bool IsAutoTime { get; set; }


    [Display(Name = "SprayCuringClientNodeWorkTime")]
    public double WorkTime { get; set; }

    [Display(Name = "SprayCuringClientNodeWaitTime")]
    public double WaitTime { get; set; }
}
