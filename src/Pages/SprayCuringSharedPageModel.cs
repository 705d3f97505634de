/*
 * Abstract base for Razor page models: its constructor sets SprayCuringResource as the
 * localization resource and SprayCuringWebSharedModule as the object-mapper context, so
 * ObjectMapper resolves that module's IObjectMapper.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Pages
{
    using Zalvotia.Ics.SprayCuring.Localization;
    using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;


    /* Inherit your PageModel classes from this class.
     */
    public abstract class SprayCuringSharedPageModel : AbpPageModel
    {
        protected SprayCuringSharedPageModel()
        {
            LocalizationResourceType = typeof(SprayCuringResource);
            ObjectMapperContext = typeof(SprayCuringWebSharedModule);
        }
    }
}
