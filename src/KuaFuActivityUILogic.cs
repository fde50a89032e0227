/// <summary>
/// Logic of the cross-server activity part of the main UI; NewMianUIControlLogic adds it to the
/// loaded prefab. Nothing in the code calls into it.
/// </summary>
public class KuaFuActivityUILogic : ComponentBase
{
}
