/*
 * Two effect resource types: Res_Null is zero, Res_Default_UI is one.
 */
namespace Games.GlobeDefine
{
    public enum EEffectResType
    {
        Res_Null = 0,
        Res_Default_UI = 1,
    }
}
