using Garrevex;

/// <summary>
/// Named values the pet training panel compares with table fields and passes to the shared helpers.
/// </summary>
public class VaribleManager
{
    public enum E_VARIBALE_ITEM_SHOW_TYPE
    {
        // Tab_CommonItemParamTypeList row of the mount training items. The other pet panels use
        // 1501, 1502, 1503 and 1505 of the same series.
        ITEM_SHOW_TYPE_PET_MOUNT = 1504,
    }

    /// <summary>
    /// The two currencies the training can cost, as MONEYTYPE values (Money.GetMoneyByType and
    /// ShopHelper.GetItemMoneyCost take them as is).
    /// </summary>
    public enum E_CURMONEYTYPE
    {
        CURMONEYTYPE_DIAMOND = MONEYTYPE.MONEYTYPE_YUANBAO,
        CURMONEYTYPE_BIND_DIAMOND = MONEYTYPE.MONEYTYPE_BindYuanBao,
    }

    /// <summary>
    /// Tab_PetMount.UnLockType. Type 1 unlocks at a pet level (UnLockParam is the level), type 2 by
    /// an item; entries of the remind type are only notices and not mounts to browse.
    /// </summary>
    public enum E_PtUnlockType
    {
        PetUnlock_MountLevel = 1,
        PetUnlock_Remind = 3,
    }

    /// <summary>
    /// Pop-up animation types of UIAnimationUtil.AddPopUIAnimation.
    /// </summary>
    public enum E_UIPOPTYPE
    {
        // Type 3 shows the window without any animation.
        POP_NONE_DARK = 3,
    }
}
