/*
 * Application module setup. ConfigureServices registers the SQLite context, the object mapper
 * typed by this module that each app service injects, and the profile maps with validation. On
 * initialization it creates the database schema if it is absent. The profile below supplies the
 * entity-to-DTO maps that the services call.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Components;

namespace Zalvotia.Ics.SprayCuring;

/// <summary>
/// The app services, their SQLite database (connection string "Default") and their maps.
/// </summary>
[DependsOn(typeof(AbpAutoMapperModule))]
public class SprayCuringApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The connection string is resolved from IConfiguration inside the options callback, not
        // at registration time.
        context.Services.AddDbContext<SprayCuringDbContext>((services, options) =>
            options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));

        context.Services.AddAutoMapperObjectMapper<SprayCuringApplicationModule>();
        // With validate set to true, AutoMapper checks each map, so an unmapped destination member
        // such as ClientName would be an error unless it is ignored.
        Configure<AbpAutoMapperOptions>(options => options.AddMaps<SprayCuringApplicationModule>(validate: true));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // AddDbContext registers the context as scoped, so a scope is created to resolve it and
        // disposed afterwards.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the tables from the model only when the database does not exist; it
        // does not alter an existing one.
        scope.ServiceProvider.GetRequiredService<SprayCuringDbContext>().Database.EnsureCreated();
    }
}

public class SprayCuringApplicationAutoMapperProfile : Profile
{
    public SprayCuringApplicationAutoMapperProfile()
    {
        CreateMap<SprayCuringClient, SprayCuringClientDto>();
        CreateMap<SprayCuringClientNode, SprayCuringClientNodeDto>();
        // The service fills ClientName from the client.
        CreateMap<SprayCuringClientAutoTime, SprayCuringClientAutoTimeDto>().ForMember(dto => dto.ClientName, options => options.Ignore());
        CreateMap<SprayCuringComponent, SprayCuringComponentDto>();
    }
}
