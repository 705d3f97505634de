namespace Zalvotia.Ics.SprayCuring.Web
{
    using System.Linq;
    using AutoMapper;
    using Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;
    using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;


    using ClientSprayCuringClientNodeDto = Zalvotia.Ics.SprayCuring.Clients.Dtos.SprayCuringClientNodeDto;


    /// <summary>
    /// Maps between service records and page forms. The create and edit node forms share one view
    /// model.
    /// </summary>
    public class SprayCuringWebSharedAutoMapperProfile : Profile
    {
        public SprayCuringWebSharedAutoMapperProfile()
        {

            CreateMap<SprayCuringClientAutoTimeDto, EditSprayCuringClientAutoTimeViewModel>();
            CreateMap<CreateSprayCuringClientAutoTimeViewModel, CreateSprayCuringClientAutoTimeDto>();
            // The edit form maps to the update record. The create form maps to the create record.
            CreateMap<EditSprayCuringClientAutoTimeViewModel, UpdateSprayCuringClientAutoTimeDto>();

            CreateMap<SprayCuringClientNodeDto, CreateEditSprayCuringClientNodeViewModel>();
            CreateMap<CreateEditSprayCuringClientNodeViewModel, CreateUpdateSprayCuringClientNodeDto>();

            CreateMap<SettingSprayCuringClientNodeViewModel, SprayCuringClientNodeSettingInputDto>();
            // ClientName is filled by the page after mapping (see SettingModalModel). Ignoring it
            // keeps the validate: true check in the module from failing at startup when the node
            // record has no matching member.
            CreateMap<ClientSprayCuringClientNodeDto, SettingSprayCuringClientNodeViewModel>()
                .ForMember(_ => _.ClientName,opts=>opts.Ignore());
        }
    }
}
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
    /// <summary>
    /// These modules are loaded before this one, so their services and options exist when it
    /// configures its own.
    /// </summary>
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
            PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
            {
                // Display names on view models in this assembly, such as "SprayCuringClientName",
                // are looked up in SprayCuringResource instead of being shown as raw keys.
                options.AddAssemblyResource(
                    typeof(SprayCuringResource),
                    typeof(SprayCuringWebSharedModule).Assembly);
            });

            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                // Lets MVC find the Razor pages compiled into this shared assembly. The
                // IfNotExists form avoids adding the same part twice when another module has
                // already added it.
                mvcBuilder.AddApplicationPartIfNotExists(typeof(SprayCuringWebSharedModule).Assembly);
            });
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                // Serves the embedded files of this assembly through the virtual file system.
                options.FileSets.AddEmbedded<SprayCuringWebSharedModule>();
            });

            // Registers a mapper keyed to this module. Page models reach it through
            // ObjectMapperContext, so the maps here must stay in this assembly.
            context.Services.AddAutoMapperObjectMapper<SprayCuringWebSharedModule>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                // With validate: true, AutoMapper checks every map in this assembly when the app
                // starts. A destination member with no source and no Ignore stops startup instead
                // of being left empty.
                options.AddMaps<SprayCuringWebSharedModule>(validate: true);
            });

            Configure<RazorPagesOptions>(options =>
            {
            });
        }
    }
}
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
            // Text looked up through L[...] in derived pages comes from SprayCuringResource.
            LocalizationResourceType = typeof(SprayCuringResource);
            // Points ObjectMapper at this module's AutoMapper registration. Without it, the Map
            // calls in SettingModalModel would not use the profiles defined here.
            ObjectMapperContext = typeof(SprayCuringWebSharedModule);
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Home
{
    using Microsoft.AspNetCore.Authorization;

    /// <summary>
    /// Only signed-in users reach this page.
    /// </summary>
    [Authorize]
    public class IndexModel : SprayCuringSharedPageModel
    {
        public virtual void OnGet ()
        {
            return;
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Home
{
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels;

    public class SetStateModalModel : SprayCuringSharedPageModel
    {
        private readonly ISprayCuringClientAppService _clientService;

        /// <summary>
        /// SupportsGet binds the id from the query string on GET. HiddenInput writes it into the
        /// form, so the POST receives it again.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid ClientId { get; set; }

        [BindProperty]
        public SetStateEditSprayCuringClientViewModel ViewModel { get; set; }

        public SetStateModalModel(ISprayCuringClientAppService clientService)
        {
            _clientService = clientService;
        }
        public async Task OnGetAsync()
        {
            var res = await _clientService.GetAsync(ClientId);

            // The radio group starts on stopped, not on the controller's current state. The value
            // posted is whatever the user leaves selected.
            ViewModel = new SetStateEditSprayCuringClientViewModel
            {
                ClientId= res.Id,
                ClientName= res.Name,
                WorkState=Zalvotia.Ics.SprayCuring.Enums.SparyCuringClientState.stopped
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The controller id sent is the hidden form field posted back inside ViewModel.
            await _clientService.SetStateAsync(new SprayCuringClientSetClientStateDto
            {
                ClientId=ViewModel.ClientId,
                State=ViewModel.WorkState
            });

            // Returns 204 with no body. No page is rendered on success.
            return NoContent();
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Home
{
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

    public class SetWorkStateModalModel : SprayCuringSharedPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;
        private readonly ISprayCuringClientAppService _clientService;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SetWorkStateEditSprayCuringClientNodeViewModel ViewModel { get; set; }

        public SetWorkStateModalModel(ISprayCuringClientAppService clientService, ISprayCuringClientNodeAppService service)
        {
            _clientService = clientService;
            _service = service;
        }
        /// <summary>
        /// The node is loaded first, because the controller to look up comes from the node's
        /// ClientId.
        /// </summary>
        public async Task OnGetAsync(System.Guid clientId)
        {
            var res = await _service.GetAsync(Id);

            var client = await _clientService.GetAsync(res.ClientId);

            // WorkState starts on running, not on the node's current state.
            ViewModel = new SetWorkStateEditSprayCuringClientNodeViewModel
            {
                ClientId=res.ClientId,
                ClientName=client.Name,
                Name=res.Name,
                Code=res.Code,
                WorkState=Zalvotia.Ics.SprayCuring.Enums.SparyCuringNodeState.running
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The node is identified by the bound Id, not by any field inside ViewModel.
            await _service.SetWorkStateAsync(new SprayCuringClientNodeSetWorkStateDto
            {
                NodeId = Id,
                State = ViewModel.WorkState
            });

            return NoContent();
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients
{
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using global::Zalvotia.Ics.SprayCuring.Clients;

    public class SprayCuringClientPageModel : SprayCuringSharedPageModel
    {

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid ClientId { get; set; }

        public string ClientName { get; set; }

        /// <summary>
        /// Must run before a page builds its ViewModel, because ClientName is read from the field
        /// this sets. The service is resolved lazily, so derived pages need not inject it.
        /// </summary>
        public virtual async Task InitAsync()
        {
            var service = LazyServiceProvider.LazyGetRequiredService<ISprayCuringClientAppService>();

            var getRes = await service.GetAsync(ClientId);

            this.ClientName = getRes.Name;
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient
{
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels;

    public class SetStateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientAppService _clientService;

        [BindProperty]
        public SetStateEditSprayCuringClientViewModel ViewModel { get; set; }

        public SetStateModalModel(ISprayCuringClientAppService clientService)
        {
            _clientService = clientService;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            // Unlike the Home version, the radio group here starts on running. The name comes from
            // InitAsync, which must have run first.
            ViewModel = new SetStateEditSprayCuringClientViewModel
            {
                ClientId=ClientId,
                ClientName=ClientName,
                WorkState=Zalvotia.Ics.SprayCuring.Enums.SparyCuringClientState.running
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            await _clientService.SetStateAsync(new SprayCuringClientSetClientStateDto
            {
                ClientId=ViewModel.ClientId,
                State=ViewModel.WorkState
            });

            return NoContent();
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels
{
    using global::System;
    using global::System.ComponentModel.DataAnnotations;
    using Microsoft.AspNetCore.Mvc;
    using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

    /// <summary>
    /// Form model for changing a controller's running state. Only ClientId and WorkState carry
    /// meaning on POST.
    /// </summary>
    public class SetStateEditSprayCuringClientViewModel
    {
        [HiddenInput]
        [Display(Name = "SprayCuringClientNodeClientId")]
        public Guid ClientId { get; set; }

        /// <summary>
        /// Shown read-only, for display in the form.
        /// </summary>
        [ReadOnlyInput]
        [Display(Name = "SprayCuringClientName")]
        public string ClientName { get; set; }

        /// <summary>
        /// Each value of the enum is rendered as one inline radio button.
        /// </summary>
        [AbpRadioButton(Inline = true)]
        public Zalvotia.Ics.SprayCuring.Enums.SparyCuringClientState WorkState { get; set; }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class SetAutoTimeStateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SetSprayCuringClientNodeIsAutoTimeViewModel ViewModel { get; set; }

        public SetAutoTimeStateModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            var node = await this._service.GetAsync(Id);

            // IsAutoTime is preloaded from the node, so posting without changes sends the current
            // value back.
            ViewModel = new SetSprayCuringClientNodeIsAutoTimeViewModel
            {
                ClientId=ClientId,
                ClientName=ClientName,
                Name=node.Name,
                Code=node.Code,
                IsAutoTime=node.IsAutoTime
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Only the auto-time flag is sent. Name and Code in the form are for display.
            await _service.SetIsAutoTimeAsync(new SetSprayCuringClientNodeIsAutoTimeDto
            {
                NodeId=Id,
                IsAutoTime=ViewModel.IsAutoTime
            });

            return NoContent();
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class SetRuleModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SetRuleSprayCuringClientNodeViewModel ViewModel { get; set; }

        public SetRuleModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            var node = await this._service.GetAsync(Id);

            // The form is prefilled with the node's current rule values, so an untouched form
            // posts them back unchanged.
            ViewModel = new SetRuleSprayCuringClientNodeViewModel
            {
                ClientName=ClientName,
                Name = node.Name,
                Code = node.Code,
                Rule= node.Rule,
                RuleTime= node.RuleTime,
                RuleCount = node.RuleCount
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The node id travels as a separate argument. The input record carries only the three
            // rule fields.
            await _service.SetRuleAsync(Id, new SprayCuringClientNodeSetRuleInpurtDto
            {
                Rule=ViewModel.Rule,
                RuleTime=ViewModel.RuleTime,
                RuleCount=ViewModel.RuleCount
            });

            return NoContent();
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class SettingModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SettingSprayCuringClientNodeViewModel ViewModel { get; set; }

        public SettingModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            var dto = await _service.GetAsync(Id);


            // The mapping ignores ClientName, so it has to be assigned after Map or the form would
            // show it empty.
            ViewModel = ObjectMapper.Map<SprayCuringClientNodeDto, SettingSprayCuringClientNodeViewModel>(dto);

            ViewModel.ClientName = ClientName;

        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Maps the posted form through the SettingSprayCuringClientNodeViewModel to
            // SprayCuringClientNodeSettingInputDto map declared in the profile.
            var input = ObjectMapper.Map<SettingSprayCuringClientNodeViewModel,SprayCuringClientNodeSettingInputDto>(ViewModel);

            await _service.SettingAsync(Id, input);

            return NoContent();
        }
    }
}
namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    using global::Zalvotia.Ics.SprayCuring.Clients;
    using global::Zalvotia.Ics.SprayCuring.Clients.Dtos;
    using global::Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
    using global::System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class SetWorkStateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public System.Guid Id { get; set; }

        [BindProperty]
        public SetWorkStateEditSprayCuringClientNodeViewModel ViewModel { get; set; }

        public SetWorkStateModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            await InitAsync();

            var node = await this._service.GetAsync(Id);

            // WorkState starts on running. The current node state is not read into the form.
            ViewModel = new SetWorkStateEditSprayCuringClientNodeViewModel
            {
                ClientId=ClientId,
                ClientName=ClientName,
                Name=node.Name,
                Code=node.Code,
                WorkState=Zalvotia.Ics.SprayCuring.Enums.SparyCuringNodeState.running
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            await _service.SetWorkStateAsync(new SprayCuringClientNodeSetWorkStateDto
            {
                NodeId = Id,
                State = ViewModel.WorkState
            });

            return NoContent();
        }
    }
}
