using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientAppService(SprayCuringDbContext dbContext, IObjectMapper<SprayCuringApplicationModule> objectMapper)
    : ISprayCuringClientAppService, ITransientDependency
{
    public async Task<SprayCuringClientDto> GetAsync(Guid id) =>
        objectMapper.Map<SprayCuringClient, SprayCuringClientDto>(await dbContext.GetAsync<SprayCuringClient>(id));

    public async Task SetStateAsync(SprayCuringClientSetClientStateDto input)
    {
        var client = await dbContext.GetAsync<SprayCuringClient>(input.ClientId);
        client.State = input.State;
        await dbContext.SaveChangesAsync();
    }
}
