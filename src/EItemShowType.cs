/// <summary>
/// Item display kinds kept as const int, so they compare with int values without a cast. Values 1
/// to 17 run without gaps; Pass (3701) and WorldBossRankingItem (3401) stand apart, and no two
/// constants share a value.
/// </summary>
public static class EItemShowType
{
    public const int Item_BagCoping = 1;
    public const int EItem_CombatPetCopyScene = 2;
    public const int NoGraderNoStarLeftBottomUp = 3;
    public const int CountMaxStarTopUp = 4;
    public const int FindReward = 5;
    public const int EItemShowType_Reward = 6;
    public const int EISType_LevelReward = 7;
    public const int ITEMSHOWTYPE_MARRY = 8;
    public const int EISType_AwardText = 9;
    public const int Mopup = 10;
    public const int EIST_NiuDanJi = 11;
    public const int EDialogExReward = 12;
    public const int EIST_PET_ILLUSTION = 13;
    public const int EIST_Sale = 14;
    public const int EISType_JuHunItems = 15;
    public const int ESpecialShengLingLevelUp = 16;
    public const int VipHaoliTask = 17;
    public const int Pass = 3701;
    public const int WorldBossRankingItem = 3401;
}
