namespace Garrevex
{
    public enum EChangeSceneType
    {
        TELEPORT = 0,
        OnlyFind = 1,
    }
}
