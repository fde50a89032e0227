/*
 * Shout types numbered 0 to 17 without gaps, so an unset value reads as Equipment_Fuse.
 */
namespace Garrevex
{
    public enum EFunctionShoutType
    {
        Equipment_Fuse = 0,
        Equipment_InheritanceQuench = 1,
        Charm_DinghunQuench = 2,
        Charm_RefineQuench = 3,
        Equipment_Fuse_Upgrade = 4,
        Charm_Fuse_Upgrade = 5,
        Equipment_ReinforceMaster = 6,
        Charm_ReinforceMaster = 7,
        Dressup_Inherit = 8,
        Wing_StageBreak = 9,
        God_StageBreak = 10,
        RuneStone_Merge = 11,
        Faction_StageBreak = 12,
        Auto_Chase_And_Refresh_Player = 13,
        Equipment_BrandMasterInnate = 14,
        /// <summary>
        /// Each fail case takes a number far from its upgrade's (4 and 5), so values do not follow
        /// grouping by name.
        /// </summary>
        Equipment_Fuse_UpgradeFail = 15,
        Charm_Fuse_UpgradeFail = 16,
        Equipment_Refining_Purchase = 17,
    }
}
