/*
 * Reuses three ELevel2PwdUnLockType values by cast, so each member equals its counterpart as an
 * int.
 */
using Games.GlobeDefine;

namespace Garrevex
{
    public enum EuiRequestTyp
    {
        StarWishOne = (int)ELevel2PwdUnLockType.UI_StarWishOne,
        StarWishTen = (int)ELevel2PwdUnLockType.UI_StarWishTen,
        StarWishFifty = (int)ELevel2PwdUnLockType.UI_StarWishFifty,
    }
}
