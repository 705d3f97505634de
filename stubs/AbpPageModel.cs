// Stand-in for ABP's AbpPageModel (Volo.Abp.AspNetCore.Mvc.UI), which no registry here serves: the members the pages call.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

    protected Type? LocalizationResourceType { get; set; }

    protected Type? ObjectMapperContext { get; set; }

    /// <summary>
    /// Without an ObjectMapperContext this stub throws; ABP's falls back to the plain
    /// IObjectMapper.
    /// </summary>
    protected IObjectMapper ObjectMapper =>
        (IObjectMapper)LazyServiceProvider.LazyGetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext!));

    protected virtual NoContentResult NoContent() => new();
}
