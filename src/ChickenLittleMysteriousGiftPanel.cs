/// <summary>
/// Logic of the "ChickenLittleMysteriousGiftUI" window (chicken little mystery gift).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChickenLittleMysteriousGiftPanel : ComponentBase
{
}
