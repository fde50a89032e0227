/*
 * Two unlock types: by level at one, by item at two.
 */
namespace Games.GlobeDefine
{
    public enum ELingBaoUnlockType
    {
        ELingBaoUnlockType_Level = 1,
        ELingBaoUnlockType_Item = 2,
    }
}
