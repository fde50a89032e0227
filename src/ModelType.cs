using Games.GlobeDefine;

/// <summary>
/// Layers that model loads (CharModelLoadTask) put their instance on, by the part they belong to.
/// </summary>
public static class ModelType
{
    /// <summary>A wing on the shoulder bind point: the character layer, like the shown wing.</summary>
    public const int SHOULDER = (int)Layer_Type.Character;
}
