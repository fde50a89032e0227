/*
 * Two open types: SeniorOpen is zero and LevelReward is one.
 */
namespace Games.GlobeDefine
{
    public enum EAcWGQiBaoPropOpenType
    {
        SeniorOpen = 0,
        LevelReward = 1,
    }
}
