/// <summary>
/// Scene ids of world scenes checked by id.
/// </summary>
public enum SceneWorldID
{
    SB_WORLD = 0,
}
