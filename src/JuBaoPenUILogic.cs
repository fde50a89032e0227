/// <summary>
/// Logic of the windows "JuBaoPenUI" and "ZhaoCaiMaoUI"; UIManager binds it to the window by name
/// when the window opens. Nothing in the code calls into it.
/// </summary>
public class JuBaoPenUILogic : ComponentBase
{
}
