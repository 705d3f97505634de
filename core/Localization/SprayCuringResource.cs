namespace Zalvotia.Ics.SprayCuring.Localization;

/// <summary>
/// Names the texts in SprayCuringResource.resx.
/// </summary>
public class SprayCuringResource
{
}
