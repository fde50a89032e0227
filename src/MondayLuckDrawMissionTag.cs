/*
 * Drives one task row in a ticket-reward list. Init takes a Tab_MondayLuckDrawMissions row and a
 * stage number, shows the ticket reward and its count, and picks one of three buttons from the
 * row's condition and a per-row claimed flag in mission data. Awake must run first because Init
 * uses the widgets it binds. The click handlers are gated by the stage passed to Init, not by the
 * visible button: receive sends a claim request only at stage 1, and go-to opens the row's UI only
 * at stage 2.
 */
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

internal class MondayLuckDrawMissionTag : ComponentBase
{
    /// <summary>
    /// Values match the vStage ints passed to Init, which casts them straight to this enum.
    /// </summary>
    private enum EStageType
    {
        Type_Opened = 0,
        Type_CanOpen = 1,
        Type_NoOpen = 2
    }

    private GameObject m_missionCanReceiveBtn;

    private GameObject m_missionReceivedBtn;

    private GameObject m_missionGoToBtn;

    private GameObject m_ticketItem;

    private UILabel m_Label;

    private UILabel m_CountLabel;

    private int m_BitNum;

    /// <summary>
    /// ID of the current row, set in Init. The click handlers use it to look the row up again.
    /// </summary>
    private int m_index = -1;

    /// <summary>
    /// Item id shown as the reward icon of every row. Only the count varies between rows.
    /// </summary>
    private int ticketId = 160000067;

    private EStageType m_Stage;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        AttributeList attrList = GetAttrList();
        m_missionCanReceiveBtn = attrList.m_lstGameObj[0];
        m_missionReceivedBtn = attrList.m_lstGameObj[1];
        m_missionGoToBtn = attrList.m_lstGameObj[2];
        m_ticketItem = attrList.m_lstGameObj[3];
        m_Label = attrList.m_lstLabel[0];
        m_CountLabel = attrList.m_lstLabel[1];
        // The button GameObject is bound as the delegate's parameter, so the handler receives it
        // as Go.
        m_missionCanReceiveBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickReceive, m_missionCanReceiveBtn));
        m_missionGoToBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickGoTo, m_missionGoToBtn));
    }

    public void Init(Tab_MondayLuckDrawMissions vTab, int vStage)
    {
        StringBuilder stringBuilder = MyStrBuilder.Get();
        // For a RewardCount of 5 the count label reads "x5".
        stringBuilder.Append("x");
        stringBuilder.Append(vTab.RewardCount);
        string text = (m_CountLabel.text = stringBuilder.ToString());
        MyStrBuilder.Recycle(stringBuilder);
        m_Stage = (EStageType)vStage;
        // All three buttons are hidden first, so exactly one is shown for IDs 0 to 2. For any
        // other ID, none is shown.
        m_missionReceivedBtn.SetActive(value: false);
        m_missionCanReceiveBtn.SetActive(value: false);
        m_missionGoToBtn.SetActive(value: false);
        CItem cItem = new CItem();
        cItem.ItemId = ticketId;
        cItem.ItemCount = vTab.RewardCount;
        CheckAndAddComp<UIItemCtrl>(m_ticketItem, true, null).ChangeItem(cItem, m_BitNum);
        CheckAndAddComp<UIItemCtrl>(m_ticketItem, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
        m_index = vTab.ID;
        // Each row's claimed flag sits at mission data id 1791 + row ID. For example, row 1 reads
        // id 1792, and a value above 0 means the reward was already taken.
        int num = 1791 + vTab.ID;
        switch (vTab.ID)
        {
            // For unknown IDs, Init returns after setting the count, item and m_index but leaves
            // the label and buttons untouched.
            default:
                return;
            case 0:
                {
                    int activityVitatly = GetActivityVitatly();
                    // The vitality number is wrapped in one color tag when TypeParam is met and in
                    // another when it is not. The "[-]" tag closes the color.
                    string str = "[34BA45]";
                    if (activityVitatly < vTab.TypeParam)
                    {
                        str = "[F93F4C]";
                    }
                    m_Label.text = StrDictionary.GetClientDictionaryString(vTab.StrId, str + activityVitatly + "[-]");
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)num) > 0)
                    {
                        m_missionReceivedBtn.SetActive(value: true);
                    }
                    else if (activityVitatly >= vTab.TypeParam)
                    {
                        m_missionCanReceiveBtn.SetActive(value: true);
                    }
                    else
                    {
                        m_missionGoToBtn.SetActive(value: true);
                    }
                    break;
                }
            case 1:
                {
                    int dailyRechargeMoney = GetDailyRechargeMoney();
                    m_Label.text = StrDictionary.GetClientDictionaryString(vTab.StrId);
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)num) > 0)
                    {
                        m_missionReceivedBtn.SetActive(value: true);
                    }
                    else if (dailyRechargeMoney > vTab.TypeParam)
                    {
                        m_missionCanReceiveBtn.SetActive(value: true);
                    }
                    else
                    {
                        m_missionGoToBtn.SetActive(value: true);
                    }
                    break;
                }
            // Row 2 has no condition: it can be claimed until its flag is set.
            case 2:
                m_Label.text = StrDictionary.GetClientDictionaryString(vTab.StrId);
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)num) > 0)
                {
                    m_missionReceivedBtn.SetActive(value: true);
                }
                else
                {
                    m_missionCanReceiveBtn.SetActive(value: true);
                }
                break;
        }
    }

    private int GetActivityVitatly()
    {
        // EMD_DailyVitatly packs a refresh stamp times 1000 plus the day's vitality. A stale
        // nonzero stamp gives 0, while a stamp of 0 returns the stored remainder as is.
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly);
        ServerTimeHelper.GetCurDateTime();
        int num = missionDataById / 1000;
        if (TimeCheckHelp.CheckRefreshTime(num, ERefreshType.DailyAtFive) != num && num != 0)
        {
            return 0;
        }
        return missionDataById % 1000;
    }

    private int GetDailyRechargeMoney()
    {
        // The stored recharge total counts only when EMD_LastRechargeDate equals the value
        // CheckRefreshTime(0, Daily) gives for today. Otherwise this returns 0.
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastRechargeDate);
        int num = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
        if (missionDataById != num)
        {
            return 0;
        }
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRechargeMoney);
    }

    private void OnClickReceive(GameObject Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The claim request is sent only when the stage passed to Init was 1.
        if (m_Stage == EStageType.Type_CanOpen)
        {
            Tab_MondayLuckDrawMissions dataById = DataInstance<Tab_MondayLuckDrawMissions>.Instance.GetDataById(m_index);
            if (dataById != null)
            {
                CG_MondayLuckDrawReceive_Ask cG_MondayLuckDrawReceive_Ask = new CG_MondayLuckDrawReceive_Ask();
                cG_MondayLuckDrawReceive_Ask.index = dataById.ID;
                NetworkSystem.Instance.SendMessage(cG_MondayLuckDrawReceive_Ask);
            }
        }
    }

    private void OnClickGoTo(GameObject Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Stage != EStageType.Type_NoOpen)
        {
            return;
        }
        Tab_MondayLuckDrawMissions dataById = DataInstance<Tab_MondayLuckDrawMissions>.Instance.GetDataById(m_index);
        if (dataById == null)
        {
            return;
        }
        // A FunctionId of -1 means the row has no function gate. Otherwise the matching bit in
        // FunctionOpen must be set, or tip 3339 is shown.
        if (dataById.FunctionId == -1 || (dataById.FunctionId != -1 && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, dataById.FunctionId)))
        {
            // Rows with UIInfoId -1 have nowhere to go, so the click does nothing. Row 1 is also
            // ignored while Utils.IsInOtherWorld is true.
            if (dataById.UIInfoId != -1)
            {
                if (dataById.ID == 1 && Utils.IsInOtherWorld())
                {
                    return;
                }
                UIManager.ShowUI(dataById.UIInfoId, delegate (bool bSync, object[] vParam)
                {
                    // Once the UI has been shown, a Param other than -1 is added as cached UI
                    // info.
                    if (dataById.Param != -1)
                    {
                        UIManager.AddCacheUIInfo(dataById.Param);
                    }
                });
            }
        }
        else
        {
            MessageTipManager.ShowTips(3339);
        }
    }
}
