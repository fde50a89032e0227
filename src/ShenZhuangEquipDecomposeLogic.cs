/// <summary>
/// Logic of the "ShenZhuangEquipDecomposeUI" window (shen zhuang equipment decompose), which UIManager binds to the prefab by name. Only the
/// binding is known from the callers; the window's own behaviour is not written yet.
/// </summary>
public class ShenZhuangEquipDecomposeLogic : ComponentBase
{
}
