/*
 * Mission jump takes its value from ELevel2PwdUnLockType.UI_SkipMission, so the two convert by
 * cast.
 */
using Games.GlobeDefine;

namespace Garrevex
{
    public enum eAskType
    {
        MissionJump = (int)ELevel2PwdUnLockType.UI_SkipMission,
    }
}
