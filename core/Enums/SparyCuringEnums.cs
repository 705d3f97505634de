namespace Zalvotia.Ics.SprayCuring.Enums;

/// <summary>
/// The "Spary" spelling of these names is matched exactly as written elsewhere, so it stays.
/// </summary>
public enum SparyCuringClientState
{
    stopped,
    running
}

public enum SparyCuringNodeState
{
    stopped,
    running
}

/// <summary>
/// How a node sprays: by hand, on a timer (RuleTime), or a number of times (RuleCount).
/// </summary>
public enum SparyCuringNodeRule
{
    manual,
    time,
    count
}
