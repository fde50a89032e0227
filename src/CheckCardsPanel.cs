/// <summary>
/// The "check cards" tab of the greeting card window; the window attaches and initialises it and
/// calls nothing else on it.
/// </summary>
public class CheckCardsPanel : ComponentBase
{
}
