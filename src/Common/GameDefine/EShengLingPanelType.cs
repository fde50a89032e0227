/*
 * Four panel types zero to three, Type_Invalid last at three.
 */
namespace Games.GlobeDefine
{
    public enum EShengLingPanelType
    {
        Type_JiHuo = 0,
        Type_QiangHua = 1,
        Type_Jie = 2,
        Type_Invalid = 3,
    }
}
