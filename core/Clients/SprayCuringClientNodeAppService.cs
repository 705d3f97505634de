/*
 * Node app service. CreateAsync builds a row with a fresh Guid and the given ClientId, fills its
 * descriptive fields through Write and saves. UpdateAsync reuses Write on the stored row. The
 * other methods go through the context's ChangeAsync, which throws KeyNotFoundException for an
 * unknown id and saves after applying the change.
 */
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

/// <summary>
/// Each Set method writes only the fields that its input carries.
/// </summary>
public class SprayCuringClientNodeAppService(SprayCuringDbContext dbContext, IObjectMapper<SprayCuringApplicationModule> objectMapper)
    : ISprayCuringClientNodeAppService, ITransientDependency
{
    public async Task<SprayCuringClientNodeDto> GetAsync(Guid id) =>
        objectMapper.Map<SprayCuringClientNode, SprayCuringClientNodeDto>(await dbContext.GetAsync<SprayCuringClientNode>(id));

    public async Task CreateAsync(CreateUpdateSprayCuringClientNodeDto input)
    {
        // The run settings keep their defaults: WorkState stopped, Rule manual, IsAutoTime false,
        // and the times and count 0.
        var node = new SprayCuringClientNode { Id = Guid.NewGuid(), ClientId = input.ClientId };
        Write(node, input);
        // Add only starts tracking the row; nothing is written until SaveChangesAsync.
        dbContext.Add(node);
        await dbContext.SaveChangesAsync();
    }

    /// <summary>
    /// Write never sets ClientId, so input.ClientId is ignored here and the node stays with its
    /// client.
    /// </summary>
    public Task UpdateAsync(Guid id, CreateUpdateSprayCuringClientNodeDto input) => dbContext.ChangeAsync<SprayCuringClientNode>(id, node => Write(node, input));

    public Task SetAsync(SprayCuringClientNodeSetWorkTimeDto input) => dbContext.ChangeAsync<SprayCuringClientNode>(input.NodeId, node =>
    {
        node.WorkTime = input.WorkTime;
        node.WaitTime = input.WaitTime;
    });

    public Task SetWorkStateAsync(SprayCuringClientNodeSetWorkStateDto input) => dbContext.ChangeAsync<SprayCuringClientNode>(input.NodeId, node => node.WorkState = input.State);

    public Task SetIsAutoTimeAsync(SetSprayCuringClientNodeIsAutoTimeDto input) => dbContext.ChangeAsync<SprayCuringClientNode>(input.NodeId, node => node.IsAutoTime = input.IsAutoTime);

    /// <summary>
    /// Unlike SetAsync, this takes the node id as an argument rather than inside the input.
    /// </summary>
    public Task SetRuleAsync(Guid id, SprayCuringClientNodeSetRuleInpurtDto input) => dbContext.ChangeAsync<SprayCuringClientNode>(id, node =>
    {
        node.Rule = input.Rule;
        node.RuleTime = input.RuleTime;
        node.RuleCount = input.RuleCount;
    });

    /// <summary>
    /// Overwrites the same fields as SetAsync, SetWorkStateAsync, SetIsAutoTimeAsync and
    /// SetRuleAsync together, in a single save.
    /// </summary>
    public Task SettingAsync(Guid id, SprayCuringClientNodeSettingInputDto input) => dbContext.ChangeAsync<SprayCuringClientNode>(id, node =>
    {
        node.WorkState = input.WorkState;
        node.Rule = input.Rule;
        node.RuleTime = input.RuleTime;
        node.RuleCount = input.RuleCount;
        node.IsAutoTime = input.IsAutoTime;
        node.WorkTime = input.WorkTime;
        node.WaitTime = input.WaitTime;
    });

    /// <summary>
    /// Copies the five descriptive fields, so that create and edit write them the same way.
    /// </summary>
    private static void Write(SprayCuringClientNode node, CreateUpdateSprayCuringClientNodeDto input)
    {
        node.Name = input.Name;
        node.Code = input.Code;
        node.Order = input.Order;
        node.ComponentId = input.ComponentId;
        node.Remark = input.Remark;
    }
}
