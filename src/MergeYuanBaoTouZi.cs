/*
 * Shows a reward panel that runs for seven days from a recorded start. The player picks a reward
 * type, and the grid lists that type's rows ordered by claim state, next to bound and unbound
 * currency labels and a countdown. Mission data supplies the chosen type, the start stamp and a
 * claimed-day bitmask, and GetStage combines these with server time to rank each row. Awake binds
 * widgets, wires clicks and calls OnEnable, so the start stamp is loaded before the first
 * InitGift. A timer calls UpdateCoolDown, which rebuilds the grid whenever the remaining day count
 * changes, and two events trigger full or type-only refreshes.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class MergeYuanBaoTouZi : ComponentBase
{
    /// <summary>
    /// Names the stage numbers GetStage returns. InitGift and GetStage work with the raw ints 1 to
    /// 4 rather than these members, so the values must stay in step.
    /// </summary>
    private enum EStageType
    {
        Type_Opened = 1,
        Type_CanOpen = 2,
        Type_NoOpen = 3,
        Type_Miss = 4
    }

    public UIGrid m_GiftGrid;

    public UIScrollView m_GiftScrollView;

    public GameObject m_GiftTypeObj;

    public UILabel m_BindYuanBao;

    public UILabel m_YuanBao;

    public GameObject m_Type1;

    public GameObject m_Type3;

    public GameObject m_SelectPanel;

    public UIGrid m_SelectGrid;

    public GameObject m_SelectTypeObj;

    public UILabel m_SelectLable;

    private UILabel m_TimeLabel;

    public GameObject m_SelectBg;

    public GameObject m_OnClickBg;

    /// <summary>
    /// Type id whose reward rows are listed. Awake replaces this default of 3 with the stored
    /// EMD_MergeTouZiType when that is nonzero, and SelectUpdateInfo overwrites it with the
    /// player's pick.
    /// </summary>
    public int SelectIndex = 3;

    /// <summary>
    /// A value of -1 means no countdown timer exists. OnEnable creates one only in that case, and
    /// UpdateCoolDown sets it back to -1 after removing the timer on expiry.
    /// </summary>
    private int timerID = -1;

    /// <summary>
    /// Parent nodes passed with m_GiftGrid (itemRoot01) and m_SelectGrid (itemRoot02) to
    /// NGUITools.HideChildren and GetChild. They are created once in Awake.
    /// </summary>
    private GameObject itemRoot01;

    private GameObject itemRoot02;

    /// <summary>
    /// Start day decoded from nOpenTouZiTime. UpdateCoolDown and GetStage read it only while
    /// nOpenTouZiTime is above 0.
    /// </summary>
    private DateTime OpenTouZiTime;

    private int nOpenTouZiTime = -1;

    /// <summary>
    /// Whole days remaining at the last UpdateCoolDown tick. Starting at -1 makes the first tick
    /// rebuild the grid, unless the remaining span's Days is also -1.
    /// </summary>
    private int nCurDay = -1;

    public override void Awake()
    {
        // The indices into m_lstGameObj follow the order of the prefab's AttributeList. Index 13
        // is used only as the parent of the effect.
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        m_GiftGrid = lstGameObj[0].GetComponent<UIGrid>();
        m_GiftScrollView = lstGameObj[1].GetComponent<UIScrollView>();
        m_GiftTypeObj = lstGameObj[2];
        m_BindYuanBao = lstGameObj[3].GetComponent<UILabel>();
        m_YuanBao = lstGameObj[4].GetComponent<UILabel>();
        m_Type1 = lstGameObj[5];
        m_Type3 = lstGameObj[6];
        m_SelectPanel = lstGameObj[7];
        m_SelectGrid = lstGameObj[8].GetComponent<UIGrid>();
        m_SelectTypeObj = lstGameObj[9];
        m_SelectLable = lstGameObj[10].GetComponent<UILabel>();
        m_SelectBg = lstGameObj[11];
        m_OnClickBg = lstGameObj[12];
        m_TimeLabel = attrList.m_lstLabel[0];
        // The child named "Sprite" under m_Type1 is the open button. The "Mask" sibling of
        // m_SelectBg closes the selection panel when clicked outside it.
        UIEventListener.Get(m_Type1.transform.Find("Sprite").gameObject).onClick = OnClickKaiTong;
        UIEventListener.Get(m_OnClickBg).onClick = SelectBtnOnClick;
        UIEventListener.Get(m_SelectBg.transform.parent.Find("Mask").gameObject).onClick = OnCloseSelect;
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(base.gameObject);
        }
        EffectManager.Instance.CreateEffect(6005, lstGameObj[13]);
        // A stored type of 0 means none was chosen, so the default SelectIndex is kept.
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiType);
        if (missionDataById != 0)
        {
            SelectIndex = missionDataById;
        }
        // OnEnable is called here so ResetOpenTouZiTime sets nOpenTouZiTime before InitGift calls
        // GetStage. Without it, every row would rank as stage 3 on the first build.
        OnEnable();
        InitGift(SelectIndex);
        InitTipPanel();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYueKaPanel, UpdateReqInfo);
        ResetOpenTouZiTime();
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
        if (timerID < 0)
        {
            // The timerID guard keeps OnEnable from adding a second timer while one is still
            // registered.
            timerID = TimerManager.Inst.CreateTimer(0f, 1f, -1, false, UpdateCoolDown);
        }
        // Ticking once right away fills the label and sets nCurDay without waiting for the timer's
        // first call.
        UpdateCoolDown(null);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYueKaPanel, UpdateReqInfo);
    }

    /// <summary>
    /// Handler for Event_UpdateYueKaPanel. It reloads the start stamp, balances and stored type,
    /// then refreshes the tip panel and the grid for the stored type. SelectIndex is left
    /// unchanged.
    /// </summary>
    public void UpdateReqInfo()
    {
        ResetOpenTouZiTime();
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiType);
        InitTipPanel();
        InitGift(missionDataById);
    }

    private void ResetOpenTouZiTime()
    {
        nOpenTouZiTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiStartTime);
        if (nOpenTouZiTime > 0)
        {
            // The int packs a two-digit year past 2000, a month and a day as yy*10000 + mm*100 +
            // dd, so integer division and modulo split it back into its parts. A value of 0 or
            // less leaves OpenTouZiTime untouched.
            OpenTouZiTime = new DateTime(nOpenTouZiTime / 10000 + 2000, nOpenTouZiTime / 100 % 100, nOpenTouZiTime % 100);
        }
    }

    /// <summary>
    /// Handler for Event_SelectYuanBao with the chosen type id. It stores the id, rebuilds the grid
    /// for it and closes the selection panel.
    /// </summary>
    public void SelectUpdateInfo(int Index)
    {
        SelectIndex = Index;
        InitGift(Index);
        OnCloseSelect(null);
    }

    public void UpdateCoolDown(object o)
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        TimeSpan timeSpan = TimeSpan.Zero;
        if (nOpenTouZiTime > 0)
        {
            // After a start is recorded, the countdown runs to seven days past the start day.
            // Before that, it runs to the server-configured end time.
            timeSpan = OpenTouZiTime.AddDays(7.0) - ServerTimeHelper.GetCurDateTime();
        }
        else
        {
            timeSpan = serverCfg.MergeTouZiEndTime - ServerTimeHelper.GetCurDateTime();
        }
        // The grid is rebuilt only when the whole-day count changes, because GetStage's result
        // depends on elapsed days.
        if (nCurDay != timeSpan.Days)
        {
            nCurDay = timeSpan.Days;
            InitGift(SelectIndex);
        }
        // Only the largest nonzero unit and the units below it are shown. For example, 0 days, 2
        // hours, 5 minutes and 9 seconds becomes the hours, minutes and seconds form.
        if (timeSpan.Days > 0)
        {
            m_TimeLabel.text = timeSpan.Days + Utils.Day + timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
        }
        else if (timeSpan.Hours > 0)
        {
            m_TimeLabel.text = timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
        }
        else if (timeSpan.Minutes > 0)
        {
            m_TimeLabel.text = timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
        }
        else if (timeSpan.TotalSeconds >= 0)
        {
            m_TimeLabel.text = timeSpan.Seconds + Utils.Second;
        }
        else if (timeSpan.TotalSeconds < 0)
        {
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
            TimerManager.Inst.RemoveTimer(timerID);
            timerID = -1;
            CEventManager.Instance.FireEvent(EEventType.Event_CheckXianYuTag);
        }
    }

    public void InitGift(int OpenIndex)
    {
        // An unknown type id leaves the whole panel untouched. The cost label is set before the
        // grid check, so it still updates when m_GiftGrid is null.
        Tab_MergeTouZiType dataById = DataInstance<Tab_MergeTouZiType>.Instance.GetDataById(OpenIndex);
        if (dataById == null)
        {
            return;
        }
        m_SelectLable.text = dataById.MoneyConsum.ToString();
        if (m_GiftGrid == null)
        {
            return;
        }
        // Hides the previous entries so that the rows added below make up the whole list.
        NGUITools.HideChildren(m_GiftGrid, itemRoot01);
        List<Tab_MergeTouZi> listData = DataInstance<Tab_MergeTouZi>.Instance.ListData;
        List<Tab_MergeTouZi> list = new List<Tab_MergeTouZi>();
        // A reward row belongs to a type when its ID divided by 100 equals the type id. For
        // example, row 305 falls under type 3.
        for (int i = 0; i < listData.Count; i++)
        {
            if (listData[i].ID / 100 == OpenIndex)
            {
                list.Add(listData[i]);
            }
        }
        // Three passes order the grid: claimable rows (stage 2) first, then not-yet-open rows
        // (stage 3), then claimed or missed rows. The order of rows in the table is kept within
        // each group.
        for (int j = 0; j < list.Count; j++)
        {
            Tab_MergeTouZi tab_MergeTouZi = list[j];
            if (tab_MergeTouZi != null && GetStage(tab_MergeTouZi) == 2)
            {
                GameObject child = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
                CheckAndAddComp<MergeTouZiItem>(child, true, null).Init(tab_MergeTouZi);
            }
        }
        for (int k = 0; k < list.Count; k++)
        {
            Tab_MergeTouZi tab_MergeTouZi2 = list[k];
            if (tab_MergeTouZi2 != null && GetStage(tab_MergeTouZi2) == 3)
            {
                GameObject child2 = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
                CheckAndAddComp<MergeTouZiItem>(child2, true, null).Init(tab_MergeTouZi2);
            }
        }
        for (int l = 0; l < list.Count; l++)
        {
            Tab_MergeTouZi tab_MergeTouZi3 = list[l];
            if (tab_MergeTouZi3 != null)
            {
                int stage = GetStage(tab_MergeTouZi3);
                if (stage != 3 && stage != 2)
                {
                    GameObject child3 = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
                    CheckAndAddComp<MergeTouZiItem>(child3, true, null).Init(tab_MergeTouZi3);
                }
            }
        }
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
        // The grid is repositioned after all children are added, and the scroll view is then reset
        // so the list starts at the top.
        m_GiftGrid.Reposition();
        m_GiftScrollView.ResetPosition();
    }

    public void InitTipPanel()
    {
        // The panel holding the open button (m_Type1) is shown only while neither a start stamp
        // nor a chosen type is stored. Otherwise m_Type3 replaces it.
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiStartTime);
        int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiType);
        if (missionDataById > 0 || missionDataById2 > 0)
        {
            m_Type3.SetActive(value: true);
            m_Type1.SetActive(value: false);
        }
        else
        {
            m_Type3.SetActive(value: false);
            m_Type1.SetActive(value: true);
        }
    }

    public void OnClickKaiTong(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_Level2PwdShow cG_Level2PwdShow = new CG_Level2PwdShow();
        // Sends a CG_Level2PwdShow request with type 28. The open button does nothing else on the
        // client.
        cG_Level2PwdShow.type = 28;
        NetworkSystem.Instance.SendMessage(cG_Level2PwdShow);
    }

    public void OnCloseSelect(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_SelectPanel.SetActive(value: false);
        // Hides the selection entries so that SelectBtnOnClick can rebuild them from scratch the
        // next time.
        NGUITools.HideChildren(m_SelectGrid, itemRoot02);
        m_SelectGrid.Reposition();
    }

    public void SelectBtnOnClick(GameObject vnObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Sets the selection background to a fixed height of 156 each time the panel opens.
        m_SelectBg.gameObject.GetComponent<UIWidget>().height = 156;
        // The type can be changed only before a start stamp exists. After that, clicks do nothing
        // beyond the sound and the height change.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiStartTime) <= 0)
        {
            NGUITools.HideChildren(m_SelectGrid, itemRoot02);
            m_SelectGrid.Reposition();
            List<Tab_MergeTouZiType> listData = DataInstance<Tab_MergeTouZiType>.Instance.ListData;
            for (int i = 0; i < listData.Count; i++)
            {
                GameObject child = NGUITools.GetChild(m_SelectGrid.gameObject, itemRoot02, m_SelectTypeObj);
                // Adds one tag per Tab_MergeTouZiType row, and each tag is given its row and that
                // row's ID.
                CheckAndAddComp<MergeYuanBaoSelectTag>(child, true, null).InitItem(listData[i], listData[i].ID);
                m_SelectGrid.Reposition();
            }
            m_SelectPanel.SetActive(value: true);
        }
    }

    /// <summary>
    /// Ranks a reward row as 1 (claimed), 2 (claimable), 3 (not open) or 4 (missed). It uses whole
    /// days elapsed since the start, truncated, and bit RewardDay of EMD_MergeTouZiStage. With no
    /// start stamp, or once elapsed days pass 7, the result is 3.
    /// </summary>
    public int GetStage(Tab_MergeTouZi vCurTab)
    {
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiStage);
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        int rewardDay = vCurTab.RewardDay;
        if (nOpenTouZiTime > 0)
        {
            if (!((int)(curDateTime - OpenTouZiTime).TotalDays > 7))
            {
                if (!BitOperator.GetBitFlag(missionDataById, rewardDay))
                {
                    // For RewardDay 3, elapsed day 2 returns 2, day 4 returns 4 and day 0 falls
                    // through to 3. A RewardDay of 0 stays claimable on every day from 0 to 7
                    // until its bit is set.
                    if ((int)(curDateTime - OpenTouZiTime).TotalDays >= rewardDay - 1 && (int)(curDateTime - OpenTouZiTime).TotalDays <= 7)
                    {
                        if ((rewardDay == 0 && !BitOperator.GetBitFlag(missionDataById, rewardDay)) || (rewardDay != 0 && !BitOperator.GetBitFlag(missionDataById, rewardDay) && (int)(curDateTime - OpenTouZiTime).TotalDays == rewardDay - 1))
                        {
                            return 2;
                        }
                        return 4;
                    }
                    return 3;
                }
                return 1;
            }
            return 3;
        }
        return 3;
    }
}
