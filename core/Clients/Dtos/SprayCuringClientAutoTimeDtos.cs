namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

/// <summary>
/// A controller's five-step schedule: each step sprays for WorkTimeN, then pauses for WaitTimeN.
/// </summary>
public class UpdateSprayCuringClientAutoTimeDto
{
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

public class CreateSprayCuringClientAutoTimeDto : UpdateSprayCuringClientAutoTimeDto
{
}

public class SprayCuringClientAutoTimeDto : UpdateSprayCuringClientAutoTimeDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// The controller's name, filled by the service from the client.
    /// </summary>
    public string ClientName { get; set; } = default!;
}
