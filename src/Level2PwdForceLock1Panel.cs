/// <summary>
/// Logic of the window "Level2PwdForceLock"; UIManager binds it to the window by name
/// when the window opens. Nothing in the code calls into it.
/// </summary>
public class Level2PwdForceLock1Panel : ComponentBase
{
}
