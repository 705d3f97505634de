using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SprayCuring;

/// <summary>
/// The module's HTTP API and SignalR parts, which the web module depends on; nothing here calls into them.
/// </summary>
public class SprayCuringHttpApiModule : AbpModule
{
}

public class SprayCuringSignalRModule : AbpModule
{
}
