/// <summary>
/// Logic of the "BenYuanStepUpUI" window (本源系统: origin item step up).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class BenYuanStepUpUI : ComponentBase
{
}
