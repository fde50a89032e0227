/*
 * Two unlock types from one: pet level one, item two.
 */
namespace Games.GlobeDefine
{
    public enum EPetMountUnLockType
    {
        PetLevelUnLock = 1,
        ItemUnlock = 2,
    }
}
