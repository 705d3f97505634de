/*
 * Host root module; DependsOn loads the shared web and application modules first.
 */
using Volo.Abp.Modularity;
using Zalvotia.Ics.SprayCuring.Web;

namespace Zalvotia.Ics.SprayCuring.Web.Host;

[DependsOn(typeof(SprayCuringWebSharedModule), typeof(SprayCuringApplicationModule))]
public class SprayCuringWebHostModule : AbpModule
{
}
