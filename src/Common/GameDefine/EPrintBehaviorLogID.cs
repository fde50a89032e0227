/*
 * Two log ids: move ended by click zero, normally one.
 */
namespace Games.GlobeDefine
{
    public enum EPrintBehaviorLogID
    {
        ID_MovEndByClick = 0,
        ID_MovEndByNormal = 1,
    }
}
