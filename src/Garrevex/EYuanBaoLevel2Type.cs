/*
 * Mirrors one ELevel2PwdUnLockType value by cast, so both compare equal as ints.
 */
using Games.GlobeDefine;

namespace Garrevex
{
    public enum EYuanBaoLevel2Type
    {
        YuanBaoLevel2_Bouns = (int)ELevel2PwdUnLockType.UI_YuanBaoAddInvest,
    }
}
