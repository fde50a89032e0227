/// <summary>
/// State of a black card ticket bonus.
/// </summary>
public enum TicketBonusStatus
{
    CanReceive = 0,
}
