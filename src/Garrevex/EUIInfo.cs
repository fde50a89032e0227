/*
 * DestinyCommonItemTipsUI and DestinyUI hold the same 470 and 506 as EUIType.CommonItemTips and
 * DestinyPage.
 */
namespace Garrevex
{
    public enum EUIInfo
    {
        AttrDetailsUI = 327,
        DestinyCommonItemTipsUI = 470,
        DestinyUI = 506,
    }
}
