/*
 * Read shape of a component, mapped field for field: id and name.
 */
namespace Zalvotia.Ics.SprayCuring.Components;

public class SprayCuringComponentDto
{
    public Guid Id { get; set; }

    public string Name { get; set; } = default!;
}
