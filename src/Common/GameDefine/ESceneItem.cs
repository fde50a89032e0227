/*
 * Five scene item keys numbered zero to four in declaration order.
 */
namespace Games.GlobeDefine
{
    public enum ESceneItem
    {
        MedicinePillId = 0,
        FunctionPillId = 1,
        BaoFuPillId = 2,
        PanSheHuZhao = 3,
        FindAwardsItems = 4,
    }
}
