/*
 * Reacts to the server's verdict on a reward claim: Type picks the reward kind, an nParam1 of 0
 * fires that kind's update events, and some nonzero values show a tip. Types 15 to 19 fire their
 * events whatever nParam1 is. Every message that passes the null check ends with
 * EventCheckFuLiRedPoint, including messages of unknown types.
 */
using Games.GlobeDefine;
using Garrevex;
using System;
using UnityEngine;

public class GC_ActiveRewardJudgeHandler
{
    public static void Execute(object msg)
    {
        GC_ActiveRewardJudge gcActiveRewardJudge = msg as GC_ActiveRewardJudge;
        if (gcActiveRewardJudge == null)
        {
            return;
        }
        switch (gcActiveRewardJudge.Type)
        {
            case 1:
                // In type 1, code 2 reruns two local checks to choose a tip; if neither check
                // holds, no tip appears.
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetDailyDone);
                }
                else if (gcActiveRewardJudge.nParam1 == 2)
                {
                    // Only the last two decimal digits of the mission counter are used: a value of
                    // 205 gives 5, which is 3 or more, so tip 8704 shows.
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RetroactiveTimes) % 100 >= 3)
                    {
                        MessageTipManager.ShowTips(8704);
                    }
                    else if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) < 10)
                    {
                        // This is reached only when the counter check passed: money of type 1
                        // below 10 shows tip 93118.
                        MessageTipManager.ShowTips(93118);
                    }
                }
                else if (gcActiveRewardJudge.nParam1 == 15)
                {
                    MessageTipManager.ShowTips(1628);
                }
                break;

            case 2:
                // Types 2 to 5 act only on code 0; any nonzero code leaves the switch with no
                // event or tip.
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetOnLineDone);
                }
                else
                {
                    if (gcActiveRewardJudge.nParam1 == 3)
                    {
                        break;
                    }
                }

                break;

            case 3:
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetLevelUpDone);
                }
                else
                {
                    if (gcActiveRewardJudge.nParam1 == 4)
                    {
                        break;
                    }
                }

                break;

            case 4:
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateDiceInfo);
                    // The dice point from nParam2 is sent after the dice info refresh event.
                    CEventManager.Instance.FireEvent(EEventType.Event_SetDicePoint, gcActiveRewardJudge.nParam2);
                }
                else
                {
                    if (gcActiveRewardJudge.nParam1 == 5)
                    {
                        break;
                    }
                }

                break;

            case 5:
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    // Three events fire in order: the done state, the seven-day red point, then an
                    // immediate check of all red points.
                    CEventManager.Instance.FireEvent(EEventType.Event_SetSevenDayDone);
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckSevenDayRedPoint);
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint_RightNow);

                }
                else
                {
                    if (gcActiveRewardJudge.nParam1 == 6)
                    {
                        break;
                    }
                }

                break;

            case 6:
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    // The two true arguments go with the first-recharge button event, and the
                    // top-right menu is refreshed after it.
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateFirstRechargeBtn,true,true);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
                }
                else        // error check
                {
                    if (gcActiveRewardJudge.nParam1 == 15)
                    {
                        MessageTipManager.ShowTips(1628);
                    }
                }

                break;
            case 14:
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    // The SiXiangziLi UI is closed only when EMF_OpenFirstPunch_2 is set; the
                    // top-right menu refreshes either way.
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_OpenFirstPunch_2))
                    {
                        UIManager.CloseUI(UIInfo.SiXiangziLi);
                    }
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
                }
                else        // error check
                {
                    if (gcActiveRewardJudge.nParam1 == 15)
                    {
                        MessageTipManager.ShowTips(1628);
                    }
                }

                break;
            case 8:
                // Types 8 and 9 act only on code 0; any other code fires nothing for them.
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdatePayGiftDone);
                }

                break;

            case 9:
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateConsumeGiftDone);
                }

                break;
            case 11:
                // In type 11, code 0 refreshes the find-reward info and its red point and then
                // closes the FindReward UI; code 11 shows tip 36000, code 16 shows tip 93118 and
                // code 15 shows tip 1628.
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdataFindRewardInfo);
                    CEventManager.Instance.FireEvent(EEventType.Event_FindRedPoint);
                    UIManager.CloseUI(UIInfo.FindReward);
                }
                else if (gcActiveRewardJudge.nParam1 == 11)
                {
                    MessageTipManager.ShowTips(36000);
                    Games.Item.CItem item = new Games.Item.CItem();
                    item.ItemId = 150000010;
                }
                else if (gcActiveRewardJudge.nParam1 == 16)
                {
                    MessageTipManager.ShowTips(93118);
                }
                else        // error check
                {
                    if (gcActiveRewardJudge.nParam1 == 15)
                    {
                        MessageTipManager.ShowTips(1628);
                    }
                }

                break;
            case 12:
                if (gcActiveRewardJudge.nParam1 == 0)
                {
                    // Reads EMD_SignTatolReward, sets the flag at index nParam2 through
                    // BitOperator.SetBitFlag, writes the value back, then passes nParam2 to the
                    // sign panel event.
                    GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.EMD_SignTatolReward, BitOperator.SetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SignTatolReward), gcActiveRewardJudge.nParam2, true));
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateSignPanel, gcActiveRewardJudge.nParam2);
                }
                break;
            case 15:
                // Types 15, 18 and 19 refresh their daily data and then recheck all red points,
                // with no test on nParam1.
                CEventManager.Instance.FireEvent(EEventType.Event_DaZhiGouDailyUpdate);
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
                break;
            //新服首冲
            case 16:
                // Types 16 and 17 fire the same Event_NewFirstRedPoint.
                CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint);
                break;
            //新服成长基金
            case 17:
                CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint);
                break;
            case 18:
                CEventManager.Instance.FireEvent(EEventType.Event_RealPayTotalRechargeDailyUpdate);
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
                break;
            //模语特权
            case 19:
                CEventManager.Instance.FireEvent(EEventType.Event_MoYuTeQuanDailyUpdate);
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
                break;
            default:
                break;
        }
        // This runs after every branch, because each break only leaves the switch.
        CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);

    }
}
