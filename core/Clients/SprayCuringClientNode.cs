/*
 * Node entity: descriptive fields set by the create and edit paths, and run settings set by the
 * Set methods and SettingAsync.
 */
using Zalvotia.Ics.SprayCuring.Enums;

namespace Zalvotia.Ics.SprayCuring.Clients;

/// <summary>
/// One spray node of a controller.
/// </summary>
public class SprayCuringClientNode
{
    public Guid Id { get; set; }

    /// <summary>
    /// Set once in CreateAsync; the update path leaves it unchanged.
    /// </summary>
    public Guid ClientId { get; set; }

    public string Name { get; set; } = default!;

    public string? Code { get; set; }

    public int Order { get; set; }

    public Guid? ComponentId { get; set; }

    public string? Remark { get; set; }

    /// <summary>
    /// Starts at stopped, the enum's zero value, because CreateAsync does not set it.
    /// </summary>
    public SparyCuringNodeState WorkState { get; set; }

    /// <summary>
    /// Starts at manual on create, for the same reason.
    /// </summary>
    public SparyCuringNodeRule Rule { get; set; }

    public double RuleTime { get; set; }

    public int RuleCount { get; set; }

    public bool IsAutoTime { get; set; }

    public double WorkTime { get; set; }

    public double WaitTime { get; set; }
}
