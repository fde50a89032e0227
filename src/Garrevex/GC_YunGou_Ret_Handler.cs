/*
 * Routes each lucky-draw result by OptType: entering caches the draw data and opens UI 321, buying
 * and checking awards refresh the purchase and easter-egg panels, the last-period and award views
 * switch to the previous-award panel when there is data, and the remaining types update red points
 * or the remaining super-buy count.
 */
using System;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// 幸运夺宝
    /// </summary>
    public class GC_YunGou_Ret_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_YunGou_Ret;
            if (vMsg == null)
            {
                return;
            }

            // An OptType matching no case falls to default and changes nothing.
            switch (vMsg.OptType)
            {
                case (int)EYunGouOptType.EYGOT_JINRU://进入界面
                    GameManager.gameManager.PlayerDataPool.CacheYunGouData = vMsg;
                    GameManager.gameManager.PlayerDataPool.CurYunGouPeriod = vMsg.CurPeriod;
                    var vLimitList = vMsg.OwnColorEggList;
                    // Sorts the message's own egg list in place, ascending, e.g. 7, 2, 5 becomes
                    // 2, 5, 7, before it is cached; all caching happens before UI 321 opens.
                    vLimitList.Sort((x, y) => x - y);
                    GameManager.gameManager.PlayerDataPool.CacheYunGouMyEasterEggsList = vLimitList;
                    UIManager.ShowUI(321);
                    break;
                case (int)EYunGouOptType.EYGOT_LINGQUJIANGLI://领取奖励
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateGetYunGou, vMsg);
                    //领完奖之后把红点干掉
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseActivityMenuRedPoint, (int)ActivityMenuType.AmuseLuckBox, false);
                    break;
                case (int)EYunGouOptType.EYGOT_LASTPERIOD://打开上期
                    // With no winners and no last super-buy list, a tip is shown and
                    // CacheLastYunGouData keeps its earlier value.
                    if (vMsg.BigGiftWinners.Count == 0 && vMsg.LastBuySuperList.Count == 0)
                    {
                        MessageTipManager.ShowTips(13117);
                        return;
                    }
                    GameManager.gameManager.PlayerDataPool.CacheLastYunGouData = vMsg;
                    CEventManager.Instance.FireEvent(EEventType.Event_YunGouSwitchPanel, (int)E_YunGou_PanelType.YGDB_PreAward);
                    break;
                case (int)EYunGouOptType.EYGOT_BUY://购买
                    //缓存当前期数
                    GameManager.gameManager.PlayerDataPool.CurYunGouPeriod = vMsg.CurPeriod;
                    // Fired before the egg list below is sorted and cached, with false as the
                    // second argument; the award check case passes true.
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateBuyYunGou, vMsg, false);

                    var vLimitList2 = vMsg.OwnColorEggList;
                    vLimitList2.Sort((x, y) => x - y);
                    GameManager.gameManager.PlayerDataPool.CacheYunGouMyEasterEggsList = vLimitList2;
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateEasterEggPanel);
                    break;
                case (int)EYunGouOptType.EYGOT_ALLBUY://全购
                    // Only CacheYunGouData is replaced here; CurYunGouPeriod and the egg list keep
                    // their earlier values.
                    GameManager.gameManager.PlayerDataPool.CacheYunGouData = vMsg;
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
                    break;
                case (int)EYunGouOptType.EYGOT_CHECKAWARD://查看个人情报
                    //缓存当前期数
                    GameManager.gameManager.PlayerDataPool.CurYunGouPeriod = vMsg.CurPeriod;
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateBuyYunGou, vMsg, true);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateEasterEggPanel);

                    // The purchase and egg-panel events have already fired, so an empty winner
                    // list still refreshes them before tip 13116.
                    if (vMsg.BigGiftWinners.Count == 0)
                    {
                        MessageTipManager.ShowTips(13116);
                        return;
                    }

                    GameManager.gameManager.PlayerDataPool.CacheLastYunGouData = vMsg;
                    CEventManager.Instance.FireEvent(EEventType.Event_YunGouSwitchPanel, (int)E_YunGou_PanelType.YGDB_PreAward);
                    break;
                case (int)EYunGouOptType.EYGOT_AddSuperCount:
                    // Passes how many super buys remain, e.g. BuySuperCount 5 with 3 entries in
                    // CcurBuySuperList gives 2.
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateYunGouQiangGouCount, vMsg.BuySuperCount - vMsg.CcurBuySuperList.Count);
                    break;
                default:
                    break;
            }
        }
    }
}
