/// <summary>
/// Logic of the "ShenWangDianAttrSource" window (shen wang dian attribute sources), which UIManager binds to the prefab by name. Only the
/// binding is known from the callers; the window's own behaviour is not written yet.
/// </summary>
public class ShenWangDianAttrSource : ComponentBase
{
}
