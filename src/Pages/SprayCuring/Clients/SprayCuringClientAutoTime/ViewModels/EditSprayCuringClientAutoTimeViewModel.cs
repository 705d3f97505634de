/*
 * Form model for editing an auto-time record. The client is shown by name as a read-only field,
 * while its Guid travels in a hidden field. The same five numbered pairs of work and wait times as
 * on the create form can be edited.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;

public class EditSprayCuringClientAutoTimeViewModel
{
    /// <summary>
    /// Shares its Display key with ClientId, so the visible label names the client even though only
    /// the name is shown.
    /// </summary>
    [ReadOnlyInput]
    [Display(Name = "SprayCuringClientAutoTimeClientId")]
    public string ClientName { get; set; } = default!;

    [Display(Name = "SprayCuringClientAutoTimeWorkTime1")]
    public double WorkTime1 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime1")]
    public double WaitTime1 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime2")]
    public double WorkTime2 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime2")]
    public double WaitTime2 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime3")]
    public double WorkTime3 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime3")]
    public double WaitTime3 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime4")]
    public double WorkTime4 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime4")]
    public double WaitTime4 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime5")]
    public double WorkTime5 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime5")]
    public double WaitTime5 { get; set; }

    /// <summary>
    /// Kept as a hidden input so the client Guid survives the round trip from GET to POST.
    /// </summary>
    [HiddenInput]
    [Display(Name = "SprayCuringClientAutoTimeClientId")]
    public Guid ClientId { get; set; }
}
