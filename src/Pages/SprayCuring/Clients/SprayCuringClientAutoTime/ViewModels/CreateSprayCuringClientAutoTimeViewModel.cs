/*
 * Form model for creating an auto-time record: a client Guid plus five numbered pairs of work and
 * wait times, each a double whose Display name supplies the form label.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;

public class CreateSprayCuringClientAutoTimeViewModel
{
    /// <summary>
    /// Unlike the edit model, the client is given here as a Guid, not shown by name.
    /// </summary>
    [Display(Name = "SprayCuringClientAutoTimeClientId")]
    public Guid ClientId { get; set; }

    /// <summary>
    /// A time that is missing from the post keeps its default of 0, because double is not nullable.
    /// </summary>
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
}
