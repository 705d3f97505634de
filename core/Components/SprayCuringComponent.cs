namespace Zalvotia.Ics.SprayCuring.Components;

/// <summary>
/// A component that a node can be fitted with.
/// </summary>
public class SprayCuringComponent
{
    public Guid Id { get; set; }

    public string Name { get; set; } = default!;
}
