namespace Games.GlobeDefine
{
    public enum EPetMountUnLockType
    {
        PetLevelUnLock = 0,
        ItemUnlock = 1,
    }
}
