/// <summary>
/// Logic of the "ShenYuRank" window (shen yu ranks), which UIManager binds to the prefab by name. Only the
/// binding is known from the callers; the window's own behaviour is not written yet.
/// </summary>
public class ShenYuRank : ComponentBase
{
}
