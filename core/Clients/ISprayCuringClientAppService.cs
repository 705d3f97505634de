/*
 * Client service contract: read a controller by id, or overwrite its running State.
 */
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringClientAppService
{
    Task<SprayCuringClientDto> GetAsync(Guid id);

    Task SetStateAsync(SprayCuringClientSetClientStateDto input);
}
