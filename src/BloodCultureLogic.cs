/// <summary>
/// Logic of the "BloodCulture" window (血脉: blood culture).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class BloodCultureLogic : ComponentBase
{
}
