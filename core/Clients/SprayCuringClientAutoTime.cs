namespace Zalvotia.Ics.SprayCuring.Clients;

/// <summary>
/// A controller's five-step automatic schedule of spray (work) and pause (wait) times.
/// </summary>
public class SprayCuringClientAutoTime
{
    public Guid Id { get; set; }

    public Guid ClientId { get; set; }

    public double WorkTime1 { get; set; }

    public double WaitTime1 { get; set; }

    public double WorkTime2 { get; set; }

    public double WaitTime2 { get; set; }

    public double WorkTime3 { get; set; }

    public double WaitTime3 { get; set; }

    public double WorkTime4 { get; set; }

    public double WaitTime4 { get; set; }

    public double WorkTime5 { get; set; }

    public double WaitTime5 { get; set; }
}
