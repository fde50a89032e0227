/*
 * One member, WS_SwordSoulCompose, valued at zero.
 */
namespace Games.GlobeDefine
{
    public enum EFun
    {
        WS_SwordSoulCompose = 0,
    }
}
