/// <summary>
/// Logic of the "ChickenLittleUI" window (chicken little activity).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChickenLittleUILogic : ComponentBase
{
}
