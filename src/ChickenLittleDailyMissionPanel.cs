/// <summary>
/// Logic of the "ChickenLittleDailyMissionUI" window (chicken little daily missions).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChickenLittleDailyMissionPanel : ComponentBase
{
}
