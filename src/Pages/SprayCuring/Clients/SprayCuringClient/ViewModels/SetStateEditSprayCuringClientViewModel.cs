/*
 * Form model shared by both set-state modals: a hidden id, a read-only name and a state choice.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels
{
    using global::System;
    using global::System.ComponentModel.DataAnnotations;
    using Microsoft.AspNetCore.Mvc;
    using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

    public class SetStateEditSprayCuringClientViewModel
    {
        /// <summary>
        /// HiddenInput renders the id as a hidden field so that it comes back with the POST.
        /// </summary>
        [HiddenInput]
        [Display(Name = "SprayCuringClientNodeClientId")]
        public Guid ClientId { get; set; }

        [ReadOnlyInput]
        [Display(Name = "SprayCuringClientName")]
        public string ClientName { get; set; }

        /// <summary>
        /// Rendered as inline radio buttons, one per enum member: stopped and running.
        /// </summary>
        [AbpRadioButton(Inline = true)]
        public Zalvotia.Ics.SprayCuring.Enums.SparyCuringClientState WorkState { get; set; }
    }
}
