/*
 * A single member, TL_SectionRewardItemList, valued 0, which is the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum UIItemCtrlShowTypeList
    {
        TL_SectionRewardItemList = 0,
    }
}
