/*
 * One shop class, Develop, valued at zero.
 */
namespace Games.GlobeDefine
{
    public enum EShopClassType
    {
        Develop = 0,
    }
}
