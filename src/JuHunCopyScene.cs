/*
 * Runs the entry panel of one copy scene, with a mop-up button (Btn2) that opens a requirements
 * window, an enter button (Btn3) that sends a mop-up request, and a button to buy extra attempts.
 * Both actions and the count label read two mission-data values, one for attempts used and one for
 * attempts bought. Each value holds a stamp above its last two digits and a count in those digits,
 * and a count only applies when its stamp equals what TimeCheckHelp returns for the DailyAtFive
 * refresh. When no attempts remain, either action opens the buy window instead. A purchase event
 * triggers UpdateCopyScene, which redraws the count label.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

public class JuHunCopyScene : EnterModelPanelLogic
{
    private int m_CDTime;
    private bool m_bIsCD;
    private bool m_bIsEnougth;
    private bool m_bCanJoin;
    private bool m_IsCD;
    public int LevelLimit { get; set; }
    /// <summary>
    /// Awake calls OnEnable itself, so the purchase event is subscribed as soon as InitAttr has
    /// run.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    /// <summary>
    /// OnDisable must unregister this same handler so UpdateCopyScene stops receiving purchase
    /// events.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount,
            new Action(UpdateCopyScene));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount,
            new Action(UpdateCopyScene));
    }

    public override void OnDestroy()
    {
        OnDisable();
    }


    /// <summary>
    /// Hides m_MenPiaoCtrl and the first button, then shows the second and third buttons and sets
    /// their labels from client dictionary entries.
    /// </summary>
    public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        base.InitEnterPanel(vData, bIsCanBuyCount, bIsNeedMenPiao);
        m_MenPiaoCtrl.gameObject.SetActive(false);
        m_Btn1.SetActive(false);
        m_Btn2.SetActive(true);
        m_Btn3.SetActive(true);
        m_Btn2.transform.GetChild(0).GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(185010);
        m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(185011);
    }

    /// <summary>
    /// Writes used/limit into m_CountLimit. A stale used stamp shows 0 used. A stale bought stamp
    /// leaves the limit at m_Data.Rounds; otherwise the bought count is added. Example: Rounds 3, a
    /// current used value ending in 02 and a current bought value ending in 01 give "2/4".
    /// </summary>
    void UpdateCopyScene()
    {
        int missitonVlaue =
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                (EMissionDataId)m_CopySceneData.MDId);
        int buyTimesVlaue =
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                (EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        // Both stamps are compared with this one result, so the bought count only counts when its
        // stamp equals the used value's refresh result.
        int time = TimeCheckHelp.CheckRefreshTime(missitonVlaue / 100, ERefreshType.DailyAtFive);
        if (missitonVlaue / 100 != time)
        {
            // Pooled builders go back through Recycle once ToString has copied their text.
            var sb = MyStrBuilder.Get();
            sb.Append("0/");
            if (buyTimesVlaue / 100 != time)
            {
                sb.Append(m_Data.Rounds);
            }
            else
            {
                sb.Append(m_Data.Rounds + buyTimesVlaue % 100);
            }

            string temp = sb.ToString();
            MyStrBuilder.Recycle(sb);

            m_CountLimit.text = temp;
        }
        else
        {
            if (buyTimesVlaue / 100 != time)
            {
                var sb = MyStrBuilder.Get();
                sb.Append(missitonVlaue % 100);
                sb.Append("/");
                sb.Append(m_Data.Rounds);
                string temp = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_CountLimit.text = temp;
            }
            else
            {
                var sb = MyStrBuilder.Get();
                sb.Append(missitonVlaue % 100);
                sb.Append("/");
                sb.Append(m_Data.Rounds + buyTimesVlaue % 100);
                string temp = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_CountLimit.text = temp;
            }
        }
    }
    

    /// <summary>
    /// Checks the current scene, then the level limit from activity 48's mop-up row, then
    /// function-open bit 92, showing a tip and stopping at the first failure. It then opens the buy
    /// window if no attempts remain, otherwise the mop-up requirements window.
    /// </summary>
    public override void Btn2OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        base.Btn2OnClick();
        Tab_SceneClass tabClass =
            DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tabClass == null)
        {
            return;
        }


        // Scenes of type 2 and scene ids 101 and 352 block this action with tip 24018.
        if (tabClass.Type == 2 || tabClass.SceneID == 101 || tabClass.SceneID == 352)
        {
            MessageTipManager.ShowTips(24018);
            return;
        }
        //提示等级不足
        Tab_ActivityBase tabAct =
            DataInstance<Tab_ActivityBase>.Instance.GetDataById(48);
        if (tabAct == null)
        {
            return;
        }

        Tab_MopUpBase tabMop = DataInstance<Tab_MopUpBase>.Instance.GetDataById(tabAct.MopUpID);
        if (tabMop == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < tabMop.LimitLvl)
        {
            MessageTipManager.ShowTips(24042,
                StrDictionary.GetClientDictionaryString(1671008));
            return;
        }

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 92))
        {
            MessageTipManager.ShowTips(24043);
            return;
        }

        int missitonVlaue =
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                (EMissionDataId)m_CopySceneData.MDId);
        int buyTimesValue =
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                (EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        int time = TimeCheckHelp.CheckRefreshTime(missitonVlaue / 100, ERefreshType.DailyAtFive);
        // Attempts can only be spent when the used stamp is current; a stale stamp falls through
        // to the requirements window. The limit is Rounds alone when the bought stamp is stale,
        // else Rounds plus the bought count, and the buy window opens when used equals that limit.
        if (missitonVlaue / 100 == time)
        {
            if (buyTimesValue / 100 != time)
            {
                if ((m_Data.Rounds - missitonVlaue % 100) == 0)
                {
                    // The init event fires in the ShowUI callback, so the buy window gets
                    // m_CopySceneData once it is shown.
                    UIManager.ShowUI((int)UIInfo.BuyCopySceneCount, (bSync, vParams) =>
                    {
                        CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(
                            EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    } );
                    return;
                }
            }
            else if ((m_Data.Rounds + buyTimesValue % 100 - missitonVlaue % 100) == 0)
            {
                UIManager.ShowUI((int)UIInfo.BuyCopySceneCount, (bSync, vParams) =>
                {
                    CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                } );
                return;
            }
        }
        // Passes both the limit row and the activity row to the requirements window, then closes
        // the main task display.
        UIManager.ShowUI((int)UIInfo.JuHunMopUpNeed, (bsync, vParam) =>
        {
            CEventManager.Instance.FireEvent<Tab_CopySceneLimit, Tab_ActivityBase>(EEventType.Event_InitJuHunMopUpNeedUI,
                m_CopySceneData, m_Data);
        } );
        UIManager.CloseUI((int)UIInfo.TaskMainShow);
    }
    
    /// <summary>
    /// After the JugleGotoCopyScene gate, applies the same attempt check as Btn2OnClick. With
    /// attempts left, it either asks to leave the team first or sends the request.
    /// </summary>
    public override void Btn3OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        base.Btn3OnClick();
        //判断等级进入限制

        if (!JugleGotoCopyScene())
        {
            return;
        }

        bool bbbb = false;
        int missitonVlaue =
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                (EMissionDataId)m_CopySceneData.MDId);
        int buyTimesValue =
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                (EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        int time = TimeCheckHelp.CheckRefreshTime(missitonVlaue / 100, ERefreshType.DailyAtFive);

        // A stale used stamp means no attempts used, so the request is allowed.
        if (missitonVlaue / 100 != time)
        {
            bbbb = true;
        }
        else
        {
            if (buyTimesValue / 100 != time)
            {
                // Any difference from the limit, not only a positive one, allows the request.
                if ((m_Data.Rounds - missitonVlaue % 100) != 0)
                {
                    bbbb = true;
                }
                else
                {
                    UIManager.ShowUI((int)UIInfo.BuyCopySceneCount, (bSync, vParams) =>
                    {
                        CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(
                            EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    } );
                    return;
                }
            }
            else if ((m_Data.Rounds + buyTimesValue % 100 - missitonVlaue % 100) != 0)
            {
                bbbb = true;
            }
            else
            {
                UIManager.ShowUI((int)UIInfo.BuyCopySceneCount, (bSync, vParams) =>
                {
                    CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                } );
                return;
            }
        }

        if (bbbb)
        {
            // In a team, an OK/Cancel box passes the copy scene id to LeaveTeamAndGoCopyScene and
            // returns before the task display closes.
            if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033),
                    string.Empty, LeaveTeamAndGoCopyScene, null, m_CopySceneData.Id, null, NGUIText.Alignment.Center);
                return;
            }
            else
            {
                // Outside a team, the request goes straight to the server with Type 1 and the copy
                // scene id.
                CG_MopUpCopyScene_Ask msg = new CG_MopUpCopyScene_Ask();
                msg.Type = 1;
                msg.CopySceneId = m_CopySceneData.Id;
                NetworkSystem.Instance.SendMessage(msg);
            }
        }
        UIManager.CloseUI((int)UIInfo.TaskMainShow);
    }
    
    /// <summary>
    /// Opens the buy window directly, with no attempt check.
    /// </summary>
    public override void BuyAddCountBtnOnClick()
    {
        base.BuyAddCountBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.ShowUI((int)UIInfo.BuyCopySceneCount, (bSync, vParams) =>
        {
            CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI,
                m_CopySceneData);
        } );
    }
}
