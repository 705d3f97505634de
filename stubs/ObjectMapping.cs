// Stand-in for ABP's object mapping (Volo.Abp.ObjectMapping and Volo.Abp.AutoMapper), which no registry here serves.
// AutoMapper 14 does the mapping: one configuration from the profiles of the assemblies that AddMaps names.
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<System.Reflection.Assembly> Assemblies { get; } = new();

        public List<Type> ValidatedProfiles { get; } = new();

        public void AddMaps<TModule>(bool validate = false)
        {
            var assembly = typeof(TModule).Assembly;
            Assemblies.Add(assembly);
            if (validate)
            {
                ValidatedProfiles.AddRange(assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Profile))));
            }
        }
    }

    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
    {
        /// <summary>
        /// Calls AutoMapper directly in this stub; ABP's object mapper first uses any
        /// IObjectMapper&lt;TSource, TDestination&gt; registered for the pair.
        /// </summary>
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddAutoMapper((services, config) =>
                config.AddMaps(services.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Assemblies), Array.Empty<System.Reflection.Assembly>());
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            // A map whose destination member has no source stops start-up here.
            var configuration = context.ServiceProvider.GetRequiredService<IConfigurationProvider>().Internal();
            foreach (var profile in context.ServiceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.ValidatedProfiles)
            {
                configuration.AssertConfigurationIsValid(profile.FullName!);
            }
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }
}
