/*
 * Five show types, numbered 0 to 4 in declared order.
 */
namespace Garrevex
{
    public enum eShowType
    {
        SealCopySceneGiftPackage = 0,
        ST_POINT = 1,
        ST_NAME = 2,
        ST_Flag = 3,
        ST_TUTENG_EFFECT = 4,
    }
}
