/*
 * Components 1 to 12 follow EEJYC_NULL at 0, so an unset value reads as EEJYC_NULL.
 */
namespace Garrevex
{
    public enum EJieYuanComponent
    {
        EEJYC_NULL = 0,
        JieYuanComponent_HuChui = 1,
        JieYuanComponent_Pot = 2,
        JieXin = 3,
        Yun = 4,
        Xing = 5,
        Yue = 6,
        Feng = 7,
        Yu = 8,
        Lei = 9,
        Dian = 10,
        Shuang = 11,
        Xue = 12,
    }
}
