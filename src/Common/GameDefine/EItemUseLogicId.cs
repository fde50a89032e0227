namespace Games.GlobeDefine
{
    /// <summary>
    /// Tab_CommonItem.UseLogicId. ChangeMenPai is 38: the window it opens (348, ChangeMenPaiUILogic) reads
    /// the menpai from items with use logic 38.
    /// </summary>
    public enum EItemUseLogicId
    {
        ELogic_CreateMonster = 0,
        Elogic_Impact = 1,
        ELogic_ChangeMenPai = 38,
        ELogic_AddHp = 3,
        Elogic_DelNegative = 4,
        ELogic_ShowUI = 5,
        ELogic_Emotion = 6,
        ELogic_PetMount = 7,
        Elogic_Wing = 8,
        Elogic_Avatar = 9,
        ELogic_XianHua = 10,
        Elogic_RuneBox = 11,
        Elogic_MarryXinWu = 12,
        ELogic_RechargeCard = 13,
    }
}
