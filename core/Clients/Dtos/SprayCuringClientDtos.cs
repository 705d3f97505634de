/*
 * Client DTOs: the read shape of a controller, and the input that SetStateAsync uses to overwrite
 * only the controller's State.
 */
using Zalvotia.Ics.SprayCuring.Enums;

namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class SprayCuringClientDto
{
    public Guid Id { get; set; }

    public string Name { get; set; } = default!;

    public SparyCuringClientState State { get; set; }
}

public class SprayCuringClientSetClientStateDto
{
    public Guid ClientId { get; set; }

    public SparyCuringClientState State { get; set; }
}
