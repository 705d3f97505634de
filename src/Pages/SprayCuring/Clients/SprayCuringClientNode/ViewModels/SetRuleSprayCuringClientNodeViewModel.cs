/*
 * Form model for a node's rule settings. Client name, code and name are shown read-only, while the
 * rule enum value, a rule time and a rule count can be edited.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SprayCuring.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class SetRuleSprayCuringClientNodeViewModel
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

    [Display(Name = "SprayCuringClientNodeRule")]
    public SparyCuringNodeRule Rule { get; set; }

    /// <summary>
    /// Rule time is a double but rule count is an int, so a fractional count does not bind.
    /// </summary>
    [Display(Name = "SprayCuringClientNodeRuleTime")]
    public double RuleTime { get; set; }

    [Display(Name = "SprayCuringClientNodeRuleCount")]
    public int RuleCount { get; set; }
}
