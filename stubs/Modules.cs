// Stand-ins for outside modules that no registry here serves: ListResultDto (Volo.Abp.Application.Dtos), and two
// empty modules for front-end packages and tag helpers that no page here uses.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>(IReadOnlyList<T> items)
    {
        public IReadOnlyList<T> Items { get; } = items;
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesModule : AbpModule
    {
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule
    {
    }
}
