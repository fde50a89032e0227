namespace Games.GlobeDefine
{
    public enum EAttrDataId
    {
        EADI_MaxHP = 0,
        EADI_PAtk = 1,
        EADI_PDef = 2,
        EADI_Hit = 3,
        EADI_Dodge = 4,
    }
}
