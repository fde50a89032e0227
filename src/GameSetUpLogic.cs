/// <summary>
/// Logic of the "GameSetUpUI" window (game settings); UIManager attaches it by window name.
/// </summary>
public class GameSetUpLogic : ComponentBase
{
}
