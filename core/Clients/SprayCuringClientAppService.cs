/*
 * Client app service: GetAsync maps the stored row to a DTO, and SetStateAsync changes State alone
 * and saves. Both go through the context's lookup, so an unknown id throws KeyNotFoundException.
 */
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientAppService(SprayCuringDbContext dbContext, IObjectMapper<SprayCuringApplicationModule> objectMapper)
    : ISprayCuringClientAppService, ITransientDependency
{
    public async Task<SprayCuringClientDto> GetAsync(Guid id) =>
        objectMapper.Map<SprayCuringClient, SprayCuringClientDto>(await dbContext.GetAsync<SprayCuringClient>(id));

    /// <summary>
    /// Only State is written; Name stays as stored.
    /// </summary>
    public Task SetStateAsync(SprayCuringClientSetClientStateDto input) =>
        dbContext.ChangeAsync<SprayCuringClient>(input.ClientId, client => client.State = input.State);
}
