/*
 * Names 19 parts from Title at 0 to Sp_SkillIcon at 18, one number each with no gaps or repeats.
 */
namespace Garrevex
{
    public enum EItem
    {
        Title = 0,
        S_ScrollView = 1,
        Table_SuitList = 2,
        Prefab_Suit = 3,
        ProgressShowList = 4,
        Root_CombatPower = 5,
        Prefab_CombatPower = 6,
        Root_Item = 7,
        Root_ItemCtrl = 8,
        Root_ItemEffect = 9,
        MaxLevel = 10,
        Root_Star = 11,
        Obj_ItemDesc = 12,
        Obj_AttrShow = 13,
        RightPanel = 14,
        MainFakeObj = 15,
        SubFakeObj = 16,
        ProgressShowRoot = 17,
        Sp_SkillIcon = 18,
    }
}
