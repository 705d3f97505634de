
/*
 * Holds the menu item names for the spray curing module as string constants, each joined at
 * compile time from Prefix, a dot and a suffix.
 */
namespace Zalvotia.Ics.SprayCuring.Web.Menus;

public class SprayCuringMenus
{
    public const string Prefix = "SprayCuring";

    /// <summary>
    /// For example, Home evaluates to "SprayCuring.Home", and changing Prefix changes every
    /// constant below at once.
    /// </summary>
    public const string Home = Prefix + ".Home";

    public const string SprayCuringClient = Prefix + ".SprayCuringClient";

    public const string SprayCuringClientNode = Prefix + ".SprayCuringClientNode";

    public const string SprayCuringTempHumidityClient = Prefix + ".SprayCuringTempHumidityClient";

    /// <summary>
    /// The string repeats the member name's spelling exactly, so any code that matches on the value
    /// must use it as written.
    /// </summary>
    public const string SparyCuringRecord = Prefix + ".SparyCuringRecord";

    public const string SparyCuringTempHumidityRecord = Prefix + ".SparyCuringTempHumidityRecord";
    public const string SparyCuringWaterRecord = Prefix + ".SparyCuringWaterRecord";

    public const string SprayCuringClientRule = Prefix + ".SprayCuringClientRule";

    public const string SprayCuringClientRuleSetting = Prefix + ".SprayCuringClientRuleSetting";

    public const string SprayCuringReport = Prefix + ".SprayCuringReport";

    public const string SprayCuringClientAutoTime = Prefix + ".SprayCuringClientAutoTime";

    public const string ComponentSelect = Prefix + ".ComponentSelect";


}
