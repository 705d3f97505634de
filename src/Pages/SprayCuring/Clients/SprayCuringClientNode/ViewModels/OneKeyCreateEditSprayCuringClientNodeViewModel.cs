/*
 * Form model holding a client Guid in a hidden field, a text name prefix and an integer count.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class OneKeyCreateEditSprayCuringClientNodeViewModel
{
    [HiddenInput]
    [Display(Name = "SprayCuringClientNodeClientId")]
    public Guid ClientId { get; set; }


    [Display(Name = "SprayCuringClientNodePreName")]
    public string PreName { get; set; } = default!;

    [Display(Name = "SprayCuringClientNodeCount")]
    public int Count { get; set; }
}
