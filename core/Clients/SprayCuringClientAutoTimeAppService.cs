/*
 * Schedule service over the auto-time rows. GetAsync needs two lookups: the schedule, then its
 * client for the name, which the mapping leaves out. UpdateAsync copies every schedule field,
 * ClientId included, onto the stored row and saves.
 */
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientAutoTimeAppService(SprayCuringDbContext dbContext, IObjectMapper<SprayCuringApplicationModule> objectMapper)
    : ISprayCuringClientAutoTimeAppService, ITransientDependency
{
    public async Task<SprayCuringClientAutoTimeDto> GetAsync(Guid id)
    {
        var autoTime = await dbContext.GetAsync<SprayCuringClientAutoTime>(id);
        var dto = objectMapper.Map<SprayCuringClientAutoTime, SprayCuringClientAutoTimeDto>(autoTime);
        // A schedule whose ClientId has no client row throws here, even though the schedule itself
        // was found.
        dto.ClientName = (await dbContext.GetAsync<SprayCuringClient>(autoTime.ClientId)).Name;
        return dto;
    }

    /// <summary>
    /// Id never changes here, but a new ClientId in the input moves the schedule to that client.
    /// </summary>
    public Task UpdateAsync(Guid id, UpdateSprayCuringClientAutoTimeDto input) => dbContext.ChangeAsync<SprayCuringClientAutoTime>(id, autoTime =>
    {
        autoTime.ClientId = input.ClientId;
        autoTime.WorkTime1 = input.WorkTime1;
        autoTime.WaitTime1 = input.WaitTime1;
        autoTime.WorkTime2 = input.WorkTime2;
        autoTime.WaitTime2 = input.WaitTime2;
        autoTime.WorkTime3 = input.WorkTime3;
        autoTime.WaitTime3 = input.WaitTime3;
        autoTime.WorkTime4 = input.WorkTime4;
        autoTime.WaitTime4 = input.WaitTime4;
        autoTime.WorkTime5 = input.WorkTime5;
        autoTime.WaitTime5 = input.WaitTime5;
    });
}
