namespace Garrevex
{
    public enum eAskType
    {
        MissionJump = 0,
    }
}
