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
        var node = new SprayCuringClientNode { Id = Guid.NewGuid(), ClientId = input.ClientId };
        Write(node, input);
        dbContext.Add(node);
        await dbContext.SaveChangesAsync();
    }

    public async Task UpdateAsync(Guid id, CreateUpdateSprayCuringClientNodeDto input)
    {
        Write(await dbContext.GetAsync<SprayCuringClientNode>(id), input);
        await dbContext.SaveChangesAsync();
    }

    private static void Write(SprayCuringClientNode node, CreateUpdateSprayCuringClientNodeDto input)
    {
        node.Name = input.Name;
        node.Code = input.Code;
        node.Order = input.Order;
        node.ComponentId = input.ComponentId;
        node.Remark = input.Remark;
    }

    public async Task SetAsync(SprayCuringClientNodeSetWorkTimeDto input)
    {
        var node = await dbContext.GetAsync<SprayCuringClientNode>(input.NodeId);
        node.WorkTime = input.WorkTime;
        node.WaitTime = input.WaitTime;
        await dbContext.SaveChangesAsync();
    }

    public async Task SetWorkStateAsync(SprayCuringClientNodeSetWorkStateDto input)
    {
        var node = await dbContext.GetAsync<SprayCuringClientNode>(input.NodeId);
        node.WorkState = input.State;
        await dbContext.SaveChangesAsync();
    }

    public async Task SetIsAutoTimeAsync(SetSprayCuringClientNodeIsAutoTimeDto input)
    {
        var node = await dbContext.GetAsync<SprayCuringClientNode>(input.NodeId);
        node.IsAutoTime = input.IsAutoTime;
        await dbContext.SaveChangesAsync();
    }

    public async Task SetRuleAsync(Guid id, SprayCuringClientNodeSetRuleInpurtDto input)
    {
        var node = await dbContext.GetAsync<SprayCuringClientNode>(id);
        node.Rule = input.Rule;
        node.RuleTime = input.RuleTime;
        node.RuleCount = input.RuleCount;
        await dbContext.SaveChangesAsync();
    }

    public async Task SettingAsync(Guid id, SprayCuringClientNodeSettingInputDto input)
    {
        var node = await dbContext.GetAsync<SprayCuringClientNode>(id);
        node.WorkState = input.WorkState;
        node.Rule = input.Rule;
        node.RuleTime = input.RuleTime;
        node.RuleCount = input.RuleCount;
        node.IsAutoTime = input.IsAutoTime;
        node.WorkTime = input.WorkTime;
        node.WaitTime = input.WaitTime;
        await dbContext.SaveChangesAsync();
    }
}
