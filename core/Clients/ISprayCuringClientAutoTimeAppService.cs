/*
 * Reads a controller's five-step schedule with its client name, or overwrites the whole schedule.
 */
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringClientAutoTimeAppService
{
    Task<SprayCuringClientAutoTimeDto> GetAsync(Guid id);

    Task UpdateAsync(Guid id, UpdateSprayCuringClientAutoTimeDto input);
}
