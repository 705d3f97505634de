/*
 * ABP module that wires this web assembly into the host. It makes data-annotation display names in
 * its view models come from SprayCuringResource and adds the assembly as an MVC application part
 * so its pages are found. It also embeds its files and registers AutoMapper object mapping keyed
 * to this module, with validated profiles.
 */
namespace Zalvotia.Ics.SprayCuring.Web
{
    using Zalvotia.Ics.SprayCuring.Localization;
    using Microsoft.Extensions.DependencyInjection;
    using System.Reflection;
    using Volo.Abp.AspNetCore.Mvc.Localization;
    using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
    using Volo.Abp.AutoMapper;
    using Volo.Abp.Modularity;
    using Volo.Abp.VirtualFileSystem;

    using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
    using Bangle.Abp.TagHelperPlus;
    using Microsoft.AspNetCore.Mvc.RazorPages;
    [DependsOn(
        typeof(SprayCuringHttpApiModule),
        typeof(SprayCuringSignalRModule),
        typeof(AbpAspNetCoreMvcUiThemeSharedModule),
        typeof(AbpAutoMapperModule))]
    [DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesModule))]
    [DependsOn(typeof(BangleAbpTagHelperPlusModule))]
    public class SprayCuringWebSharedModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            // These must be pre-configured actions: the theme module reads them during its
            // ConfigureServices, which runs after every module's PreConfigureServices, and a plain
            // Configure would not be read there.
            PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
            {
                options.AddAssemblyResource(
                    typeof(SprayCuringResource),
                    typeof(SprayCuringWebSharedModule).Assembly);
            });

            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                mvcBuilder.AddApplicationPartIfNotExists(typeof(SprayCuringWebSharedModule).Assembly);
            });
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<SprayCuringWebSharedModule>();
            });

            // Registers IObjectMapper<SprayCuringWebSharedModule>, which
            // SprayCuringSharedPageModel's ObjectMapper resolves through its ObjectMapperContext.
            context.Services.AddAutoMapperObjectMapper<SprayCuringWebSharedModule>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                // validate: true queues this assembly's profiles for AssertConfigurationIsValid at
                // application start, so a map with an unmapped destination member stops start-up.
                options.AddMaps<SprayCuringWebSharedModule>(validate: true);
            });

            Configure<RazorPagesOptions>(options =>
            {
            });
        }
    }
}
