/*
 * AutoMapper profile for the controller modals. Each DTO read from the service maps into the view
 * model a form shows, and each posted view model maps back into a create, update or settings input
 * DTO. The module adds these maps with validate: true.
 */
namespace Zalvotia.Ics.SprayCuring.Web
{
    using System.Linq;
    using AutoMapper;
    using Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;
    using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

    public class SprayCuringWebSharedAutoMapperProfile : Profile
    {
        public SprayCuringWebSharedAutoMapperProfile()
        {

            CreateMap<SprayCuringClientAutoTimeDto, EditSprayCuringClientAutoTimeViewModel>();
            CreateMap<CreateSprayCuringClientAutoTimeViewModel, CreateSprayCuringClientAutoTimeDto>();
            CreateMap<EditSprayCuringClientAutoTimeViewModel, UpdateSprayCuringClientAutoTimeDto>();

            CreateMap<SprayCuringClientNodeDto, CreateEditSprayCuringClientNodeViewModel>();
            CreateMap<CreateEditSprayCuringClientNodeViewModel, CreateUpdateSprayCuringClientNodeDto>();

            CreateMap<SettingSprayCuringClientNodeViewModel, SprayCuringClientNodeSettingInputDto>();
            // Ignoring ClientName leaves it to be set apart from this map and removes it from the
            // start-up check of unmapped members.
            CreateMap<SprayCuringClientNodeDto, SettingSprayCuringClientNodeViewModel>()
                .ForMember(_ => _.ClientName,opts=>opts.Ignore());
        }
    }
}
