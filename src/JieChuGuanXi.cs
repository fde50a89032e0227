/// <summary>
/// Logic of the window "JieChuGuanXi"; UIManager binds it to the window by name
/// when the window opens. Nothing in the code calls into it.
/// </summary>
public class JieChuGuanXi : ComponentBase
{
}
