namespace Games.GlobeDefine
{
    public enum ELingBaoUnlockType
    {
        ELingBaoUnlockType_Level = 0,
        ELingBaoUnlockType_Item = 1,
    }
}
