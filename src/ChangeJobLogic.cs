/// <summary>
/// Logic of the "ZhuanZhiUI" window (转职: change job).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChangeJobLogic : ComponentBase
{
}
