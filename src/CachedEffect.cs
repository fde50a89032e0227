/// <summary>
/// Depth values passed to EffectManager.CreateEffect for effects that panels keep and reuse.
/// </summary>
public enum CachedEffect
{
    RealmEffect = 0,
}
