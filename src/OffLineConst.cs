/// <summary>
/// Constants of the auto search towards an activity's NPC.
/// </summary>
public static class OffLineConst
{
    /// <summary>
    /// How AutoSearchPoint.ChangeSenceType changes scene: 0 (the point's default) changes
    /// directly, 2 goes through the map NPC, as the other NPC searches set it.
    /// </summary>
    public enum SceneChangeType
    {
        DIRECT = 0,
        MAPNPC = 2,
    }
}
