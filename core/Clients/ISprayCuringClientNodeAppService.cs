/*
 * Node operations: Get, Create and Update handle the descriptive fields (name, code, order,
 * component, remark). The Set methods and SettingAsync each overwrite a group of run settings.
 * SetRuleAsync and SettingAsync take the node id as a separate argument.
 */
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringClientNodeAppService
{
    Task<SprayCuringClientNodeDto> GetAsync(Guid id);

    Task CreateAsync(CreateUpdateSprayCuringClientNodeDto input);

    Task UpdateAsync(Guid id, CreateUpdateSprayCuringClientNodeDto input);

    Task SetAsync(SprayCuringClientNodeSetWorkTimeDto input);

    Task SetWorkStateAsync(SprayCuringClientNodeSetWorkStateDto input);

    Task SetIsAutoTimeAsync(SetSprayCuringClientNodeIsAutoTimeDto input);

    Task SetRuleAsync(Guid id, SprayCuringClientNodeSetRuleInpurtDto input);

    Task SettingAsync(Guid id, SprayCuringClientNodeSettingInputDto input);
}
