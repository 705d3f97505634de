// Stand-in for ABP's MVC UI stack (Volo.Abp.AspNetCore.Mvc, .Mvc.UI.Theme.Shared, .Localization, .VirtualFileSystem),
// which no registry here serves: Razor Pages with localization, and display names read from the resource that
// AddAssemblyResource names for the view model's assembly.
using System.Reflection;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var resources = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>().AssemblyResources;
            context.Services.AddLocalization();
            var mvcBuilder = context.Services.AddRazorPages().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(resources.GetValueOrDefault(type.Assembly, type)));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<Assembly>
    {
        /// <summary>
        /// Only records the assembly in this stub; ABP's AddEmbedded registers the assembly's
        /// embedded resources as files in the virtual file system.
        /// </summary>
        public void AddEmbedded<T>() => Add(typeof(T).Assembly);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }

            return mvcBuilder;
        }
    }
}
