/*
 * One member, Special, valued 0, which is also the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum eShopTypeId
    {
        Special = 0,
    }
}
