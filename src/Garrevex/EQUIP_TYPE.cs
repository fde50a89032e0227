/*
 * Both members copy their numbers from ELevel2PwdUnLockType, so a cast between the two enums keeps
 * them equal.
 */
using Games.GlobeDefine;

namespace Garrevex
{
    public enum EQUIP_TYPE
    {
        UNPWD_DELETE = (int)ELevel2PwdUnLockType.UI_Abandon,
        Auction = (int)ELevel2PwdUnLockType.UI_Auction,
    }
}
