/*
 * One member, EVT_BossPanel, set to 4; the default value 0 has no name.
 */
namespace Games.GlobeDefine
{
    public enum EViewType
    {
        EVT_BossPanel = 4,
    }
}
