using Zalvotia.Ics.SprayCuring.Enums;

namespace Zalvotia.Ics.SprayCuring.Clients;

/// <summary>
/// A spray curing controller. Rows come from the rest of the system; these pages only set its state.
/// </summary>
public class SprayCuringClient
{
    public Guid Id { get; set; }

    public string Name { get; set; } = default!;

    public SparyCuringClientState State { get; set; }
}
