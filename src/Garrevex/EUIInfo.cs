namespace Garrevex
{
    public enum EUIInfo
    {
        AttrDetailsUI = 0,
        DestinyCommonItemTipsUI = 1,
        DestinyUI = 2,
    }
}
