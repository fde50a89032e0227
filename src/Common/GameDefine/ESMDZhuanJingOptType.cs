/*
 * Two operations: SMDZJOT_UpgradeUnit zero, SMDZJOT_UnloadAll one.
 */
namespace Games.GlobeDefine
{
    public enum ESMDZhuanJingOptType
    {
        SMDZJOT_UpgradeUnit = 0,
        SMDZJOT_UnloadAll = 1,
    }
}
