/*
 * Node DTOs: one read shape that mirrors every node field, one create and update input for the
 * descriptive fields, and several narrow inputs whose fields the node service copies onto the row.
 * Inputs that carry a NodeId name their own node. SettingInputDto and SetRuleInpurtDto get the
 * node id as a separate argument instead.
 */
using Zalvotia.Ics.SprayCuring.Enums;

namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class SprayCuringClientNodeDto
{
    public Guid Id { get; set; }

    public Guid ClientId { get; set; }

    public string Name { get; set; } = default!;

    public string Code { get; set; } = default!;

    public int Order { get; set; }

    public Guid? ComponentId { get; set; }

    public string? Remark { get; set; }

    public SparyCuringNodeState WorkState { get; set; }

    public SparyCuringNodeRule Rule { get; set; }

    public double RuleTime { get; set; }

    public int RuleCount { get; set; }

    public bool IsAutoTime { get; set; }

    public double WorkTime { get; set; }

    public double WaitTime { get; set; }
}

/// <summary>
/// CreateAsync and UpdateAsync both take this input, but only create reads ClientId, because the
/// update path's Write never touches ClientId.
/// </summary>
public class CreateUpdateSprayCuringClientNodeDto
{
    public Guid ClientId { get; set; }

    public string Name { get; set; } = default!;

    public string? Code { get; set; }

    public int Order { get; set; }

    public Guid? ComponentId { get; set; }

    public string? Remark { get; set; }
}

/// <summary>
/// Carries all seven run settings, and SettingAsync overwrites each of them in one go. A field left
/// at its default here writes that default, for example RuleCount 0.
/// </summary>
public class SprayCuringClientNodeSettingInputDto
{
    public SparyCuringNodeState WorkState { get; set; }

    public SparyCuringNodeRule Rule { get; set; }

    public double RuleTime { get; set; }

    public int RuleCount { get; set; }

    public bool IsAutoTime { get; set; }

    public double WorkTime { get; set; }

    public double WaitTime { get; set; }
}

/// <summary>
/// Carries only WorkTime and WaitTime, so SetAsync leaves the node's other settings as they are.
/// </summary>
public class SprayCuringClientNodeSetWorkTimeDto
{
    public Guid NodeId { get; set; }

    public double WorkTime { get; set; }

    public double WaitTime { get; set; }
}

public class SprayCuringClientNodeSetWorkStateDto
{
    public Guid NodeId { get; set; }

    public SparyCuringNodeState State { get; set; }
}

public class SetSprayCuringClientNodeIsAutoTimeDto
{
    public Guid NodeId { get; set; }

    public bool IsAutoTime { get; set; }
}

public class SprayCuringClientNodeSetRuleInpurtDto
{
    public SparyCuringNodeRule Rule { get; set; }

    public double RuleTime { get; set; }

    public int RuleCount { get; set; }
}
