namespace Garrevex
{
    public enum SoundDefineId
    {
        SelectUI = 0,
    }
}
