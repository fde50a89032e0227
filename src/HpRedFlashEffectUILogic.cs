/// <summary>
/// Logic of the red low-health flash over the screen; UIManager adds it to the effect object when
/// that object carries its attribute list. Nothing in the code calls into it.
/// </summary>
public class HpRedFlashEffectUILogic : ComponentBase
{
}
