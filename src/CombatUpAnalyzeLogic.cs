/*
 * A Unity component that builds a list of chapter entries from Tab_StrengthenSubClass config,
 * picks a chapter and scrolls to it, and fills a grid of AnalyzeItem targets for that chapter with
 * a progress label and a reward item and button. Awake sets up fields and then calls OnEnable,
 * which runs InitStart and registers event handlers; OnDisable removes the same handlers. Choosing
 * a chapter goes through SwitctCombatUpPanel to InitCombatUp, then InitAllTarget, then InitReward.
 * These methods share m_SelectSectionID and the done and not-done lists, so the selection must be
 * set before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Games;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神王之路
/// </summary>
public class CombatUpAnalyzeLogic : ComponentBase
{
    /// <summary>
    /// Number of chapter entries shown on the left. InitStart recomputes it with GetShowCount and
    /// caps it at the Tab_AdvancedBase row count.
    /// </summary>
    int showNum = 5;

    private UIScrollView m_LeftScrollView;

    private UIGrid m_LeftGift;
    private Transform m_LeftGiftTr;
    private GameObject m_GodKingItemObj;
    private UILabel m_progressLabel;

    private UIScrollView m_ItemSrcollView;
    private UIGrid m_ItemGrid;
    private Transform m_ItemGridTr;
    private GameObject m_AnalyzeItemObj;

    /// <summary>
    /// InitTarget fills these two lists. InitRewardBtn enables the reward only when vNotDoneList is
    /// empty, so the targets must be built before the button state is set.
    /// </summary>
    List<AnalyzeItem> vNotDoneList;
    List<AnalyzeItem> vDoneList;

    private UIItemCtrl m_RewardItem;
    private UIButton m_RewardBtn;
    private GameObject m_EffectRoot;

    /// <summary>
    /// Created once in InitInspector. It is passed together with the target grid to both
    /// NGUITools.HideChildren and NGUITools.GetChild.
    /// </summary>
    GameObject itemRoot01 = null;

    /// <summary>
    /// m_CurSectionID comes from mission data EMD_RealmSectionID. m_SelectSectionID is the chapter
    /// whose targets and reward are shown.
    /// </summary>
    private int m_CurSectionID;
    private int m_SelectSectionID;
    private List<Tab_StrengthenBase> TargetList;
    /// <summary>
    /// Read once in InitStart and then used by InitTarget. InitCombatUp asks CombatUpData for its
    /// own copy of the list instead.
    /// </summary>
    private List<int> m_FinishList;

    void InitVariables()
    {
        vNotDoneList = new List<AnalyzeItem>();
        vDoneList = new List<AnalyzeItem>();
    }

    void InitInspector()
    {
        // The indices below must match the order of objects in the prefab's AttributeList.
        AttributeList vAttributeList = transform.GetComponent<AttributeList>();
        var lstGameObj = vAttributeList.m_lstGameObj;

        m_LeftScrollView = lstGameObj[0].GetComponent<UIScrollView>();
        m_LeftGift = lstGameObj[1].GetComponent<UIGrid>();
        m_LeftGiftTr = m_LeftGift.transform;
        m_GodKingItemObj = lstGameObj[2];
        m_progressLabel = lstGameObj[3].GetComponent<UILabel>();

        m_ItemSrcollView = lstGameObj[6].GetComponent<UIScrollView>();
        m_ItemGrid = lstGameObj[7].GetComponent<UIGrid>();
        m_ItemGridTr = m_ItemGrid.transform;
        m_AnalyzeItemObj = lstGameObj[8];

        m_RewardItem = CheckAndAddComp<UIItemCtrl>(lstGameObj[9], true);
        m_RewardBtn = lstGameObj[10].GetComponent<UIButton>();
        m_EffectRoot = lstGameObj[11];

        // The guard makes sure the empty node is created only once.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        vAttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(GetRewardBtnOnClick));
    }

    public override void Awake()
    {
        InitVariables();
        InitInspector();
        // TargetList and m_RewardItemCtrlBitNum are set before the OnEnable call below, because
        // that call reaches InitAllTarget and InitRewardItem, which use both.
        TargetList = new List<Tab_StrengthenBase>();
        m_RewardItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1201);

        OnEnable();
    }

    /// <summary>
    /// Scans at most showNum config chapters in order. It stops at the first chapter that has flag
    /// value 1 or unreceived rewards and is also broken. For example, if chapter 1 has neither and
    /// chapter 2 has flag 1 and is broken, the target is 2. With no match, or when isBySwitchTab is
    /// false, it uses m_CurSectionID instead. It then selects that entry, loads its panel and
    /// scrolls to it.
    /// </summary>
    private void JumpToPosition(bool isBySwitchTab = true)
    {
        var dataList = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        int showCount = 0;
        int lastHasBrokenChapter = 0;//最后击破的一个章节
        for (int i = 0; i < dataList.Count; i++)
        {
            if (showCount >= showNum)
                break;
            var data = dataList[i];
            if (data != null)
            {
                // A chapter that passes this check but is not broken does not stop the scan.
                if (GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)data.FlagID) == 1
                    || GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(data))
                {
                    if (HasBroken(data.ID))
                    {
                        lastHasBrokenChapter = data.ID;
                        break;
                    }
                }
            }
            showCount++;
        }

        // Every entry is deselected first, so that only the chosen one ends up selected.
        SetCombatUpAllFalse();

        if (lastHasBrokenChapter == 0 || isBySwitchTab == false)
        {
            lastHasBrokenChapter = m_CurSectionID;
        }

        // Example: current chapter 4 not broken gives chapter 3. If m_CurSectionID is 1 it stays
        // on chapter 1, since there is no earlier entry.
        if (!HasBroken(lastHasBrokenChapter) && m_CurSectionID > 1)
        {
            lastHasBrokenChapter = m_CurSectionID - 1;//当前章节没有破就显示破了的最后一章节
        }

        // This needs a left entry whose name is this chapter ID; UpdateLeftList sets those names.
        var goToTargetTab = m_LeftGiftTr.Find(lastHasBrokenChapter.ToString());
        var curGodKingItem = CheckAndAddComp<GodKingItem>(goToTargetTab.gameObject);
        curGodKingItem.SetSelectTrue();

        SwitctCombatUpPanel(lastHasBrokenChapter);

        JumpToTargetTab(lastHasBrokenChapter);
    }

    /// <summary>
    /// m_CurSectionID must be read before GetShowCount runs, because the count depends on it.
    /// Event_NewChangeJobUpdateState reruns this whole method.
    /// </summary>
    private void InitStart()
    {
        m_FinishList = GameManager.gameManager.PlayerDataPool.CombatUpData.GetFinishList();
        m_CurSectionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID);

        int configCount = DataInstance<Tab_AdvancedBase>.Instance.ListData.Count;
        showNum = GetShowCount();
        // Example: with 10 config rows and a section ID of 0, both showNum and m_CurSectionID
        // become 10.
        if (m_CurSectionID <= 0 || showNum > configCount)
        {
            showNum = configCount;
            m_CurSectionID = configCount;
        }
        m_SelectSectionID = m_CurSectionID;

        UpdateLeftList(true);
        JumpToPosition();
    }

    /// <summary>
    /// Counts Tab_AdvancedBase rows whose Job is below the change-job level and whose ID is at most
    /// m_CurSectionID. Example: level 3, section 4, and Jobs 0, 1, 2, 3 for IDs 1 to 4 give 3. The
    /// local showNum hides the field.
    /// </summary>
    private int GetShowCount()
    {
        int showNum = 0;
        int ChangeJob = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
        var list = DataInstance<Tab_AdvancedBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i += 1)
        {
            if (ChangeJob > list[i].Job && m_CurSectionID + 1 > list[i].ID)
            {
                showNum++;
            }
        }
        return showNum;
    }

    /// <summary>
    /// A chapter counts as broken when the change-job level is strictly above its row's Job. A
    /// missing row gives false.
    /// </summary>
    private bool HasBroken(int tabid)
    {
        var tab = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(tabid);
        if (tab == null)
        {
            return false;
        }

        return GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel > tab.Job;
    }

    void JumpToTargetTab(int nSectionId)
    {
        var curJumpTr = m_LeftGiftTr.Find(nSectionId.ToString());
        // Grid rows go down in negative y. Example: with cellHeight 100 and y of -300, the row is
        // 3 and pos.y becomes 200. Row 0 or above uses the fixed -47, and chapter 1 or below uses
        // (childCount - 3) rows.
        int jumpLineNum = Mathf.RoundToInt(-curJumpTr.transform.localPosition.y / m_LeftGift.cellHeight);
        Vector3 pos = curJumpTr.transform.localPosition;
        int childCount = m_LeftGiftTr.childCount;
        if (jumpLineNum <= 0)
        {
            pos.y = -47;
        }
        else if (nSectionId <= 1)
        {
            pos.y = (childCount - 3) * m_LeftGift.cellHeight;
        }
        else
        {
            pos.y = (jumpLineNum - 1) * m_LeftGift.cellHeight;
        }
        // SpringPanel animates the scroll view to pos with strength 10.
        SpringPanel.Begin(m_LeftScrollView.gameObject, pos, 10.0f);
    }

    /// <summary>
    /// InitStart runs before the handlers are registered. Each registration here has a matching
    /// removal in OnDisable.
    /// </summary>
    public override void OnEnable()
    {
        InitStart();
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetCombatUpAllFalse, SetCombatUpAllFalse);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitctCombatUpPanel, SwitctCombatUpPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitCombatUpReward, InitRewardBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAllTargetAnalyzeItem, InitAllTarget);
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewChangeJobUpdateState, InitStart);// 重新刷新一下左边界面
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_JumpToCurentChapter, JumpToPosition);// 跳转当前章节位置
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetCombatUpAllFalse, SetCombatUpAllFalse);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitctCombatUpPanel, SwitctCombatUpPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitCombatUpReward, InitRewardBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAllTargetAnalyzeItem, InitAllTarget);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewChangeJobUpdateState, InitStart);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_JumpToCurentChapter, JumpToPosition);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Also runs on Event_SetCombatUpAllFalse, which CombatUpItem fires before selecting itself.
    /// </summary>
    void SetCombatUpAllFalse()
    {
        if (m_LeftGift != null)
        {
            for (int i = 0; i < m_LeftGiftTr.childCount; i++)
            {
                var godKingItem = CheckAndAddComp<GodKingItem>(m_LeftGiftTr.GetChild(i).gameObject);
                godKingItem.SetSelectFalse();
            }
        }
    }

    void SwitctCombatUpPanel(int nIndex)
    {
        InitCombatUp(nIndex);
    }

    /// <summary>
    /// Fills the left grid with showNum entries from config rows showNum-1 down to 0, so child 0
    /// holds the last shown chapter. Example: with showNum 3, child 0 is named config[2].ID and
    /// child 2 is named config[0].ID. Existing children are reused and missing ones are created
    /// from the template. Children beyond showNum are not touched.
    /// </summary>
    public void UpdateLeftList(bool isInit = false)
    {
        int curLeftItemNum = 0;
        var configList = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        // If showNum is larger than the config count, the method logs and returns without changing
        // the grid.
        if (showNum > configList.Count)
        {
            LogModule.DebugLog("配置錯誤，神王之路的個數小於要展示的個數");
            return;
        }
        for (int i = showNum - 1; i >= 0; i--)
        {
            if (curLeftItemNum >= showNum)
            {
                break;
            }

            GameObject tr;
            Transform getItemByIndex = m_LeftGift.GetChild(curLeftItemNum);
            if (getItemByIndex == null)
            {
                tr = NGUITools.AddChild(m_LeftGift.gameObject, m_GodKingItemObj, false);
            }
            else
            {
                tr = getItemByIndex.gameObject;
            }

            var itemScript = CheckAndAddComp<GodKingItem>(tr);
            tr.name = configList[i].ID.ToString();
            itemScript.InitItem(configList[i].ID, showNum, isInit);
            curLeftItemNum++;
        }

        // Only an init call repositions the grid and resets the scroll, so later refreshes keep
        // the current scroll position.
        if (isInit)
        {
            m_LeftGift.Reposition();
            m_LeftScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// The selection is set first because InitAllTarget and InitReward read it. InitAllTarget must
    /// run before InitReward because the button state depends on vNotDoneList.
    /// </summary>
    void InitCombatUp(int nIndex)
    {
        m_SelectSectionID = nIndex;

        vNotDoneList.Clear();
        vDoneList.Clear();

        InitAllTarget();

        InitReward();

        int curTargetNum = 0;
        int curNeedNum = 0;
        Tab_StrengthenSubClass vSectionBase = DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(m_SelectSectionID);
        if (vSectionBase == null)
        {
            return;
        }

        var finishList = GameManager.Instance.PlayerDataPool.CombatUpData.GetFinishList();

        // Progress counts every mission ID that is not -1, even ones the grid skips. Example: IDs
        // [11, 12, -1] with 11 finished give 1/2 with the incomplete color tag.
        for (int i = 0; i < vSectionBase.MissionIDList.Count; i++)
        {
            if (vSectionBase.MissionIDList[i] != -1)
            {
                curNeedNum += 1;
                if (finishList.Contains(vSectionBase.MissionIDList[i]))
                {
                    curTargetNum += 1;
                }
            }
        }

        string colorStr = "";
        if (curTargetNum < curNeedNum)
        {
            colorStr = string.Format("[F93F4C]{0}[-]/{1}", curTargetNum, curNeedNum);
        }
        else
        {
            colorStr = string.Format("[34BA45]{0}[-]/{1}", curTargetNum, curNeedNum);
        }
        m_progressLabel.text = StrDictionary.GetClientDictionaryString(2012101, colorStr);
    }

    void InitReward()
    {
        InitRewardItem();
        InitRewardBtn();
    }

    int m_RewardItemCtrlBitNum;

    void InitRewardItem()
    {
        int nSelectSectionId = m_SelectSectionID;
        Tab_StrengthenSubClass vBase = DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(nSelectSectionId);
        if (vBase != null)
        {
            CItem vItem = new CItem();
            vItem.ItemId = vBase.RewardID;
            vItem.ItemCount = vBase.RewardCount;
            m_RewardItem.ChangeItem(vItem, m_RewardItemCtrlBitNum);
            m_RewardItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }

    /// <summary>
    /// This needs m_SelectSectionID to exist in Tab_StrengthenSubClass, because vBase is used
    /// without a null check.
    /// </summary>
    void InitRewardBtn()
    {
        var LabelTr = m_RewardBtn.transform.Find("Label");
        UILabel vULabel = null;
        if (LabelTr != null)
        {
            vULabel = LabelTr.GetComponent<UILabel>();
        }
        var vULabel1 = m_RewardBtn.transform.GetChild(1).GetComponent<UILabel>();
        Tab_StrengthenSubClass vBase = DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(m_SelectSectionID);
        int FlagValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vBase.FlagID);
        string colorStr = string.Empty;
        // Once the reward is taken, the button stays disabled. Otherwise it and its effect turn on
        // only when every shown target is done or ready.
        if (FlagValue == (int)EAnlyzeLogicState.FINISH_HAS_REWARD)
        {
            m_RewardBtn.isEnabled = false;
            m_EffectRoot.SetActive(false);
            UIManager.SetLabel(vULabel, StrDictionary.GetClientDictionaryString(1663112));
            colorStr = "[4f4f4fff]";
        }
        else
        {
            m_RewardBtn.isEnabled = vNotDoneList.Count == 0;
            m_EffectRoot.SetActive(vNotDoneList.Count == 0);
            UIManager.SetLabel(vULabel, StrDictionary.GetClientDictionaryString(2040317));
            colorStr = vNotDoneList.Count == 0 ? "[2d303cff]" : "[4f4f4fff]";
        }
        // After the button is set, this refreshes the selected entry's red point, updates the left
        // list without repositioning it, and recomputes the section red point.
        InitGodKingItem((EAnlyzeLogicState)FlagValue);

        UIManager.SetLabelColor(vULabel, colorStr);
        UpdateLeftList();

        ShowSectionBtnRedPoint();
    }

    void InitGodKingItem(EAnlyzeLogicState curState)
    {
        var godKingTr = m_LeftGiftTr.Find(m_SelectSectionID.ToString());
        if (godKingTr != null)
        {
            // Looks up the child by its name, which UpdateLeftList sets to the chapter ID.
            var godKingItem = CheckAndAddComp<GodKingItem>(godKingTr.gameObject);
            bool itemIsRedPoint = false;
            Tab_StrengthenSubClass vBase = DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(m_SelectSectionID);
            if (vBase != null)
            {
                itemIsRedPoint = GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(vBase);
            }
            // A red point shows when the chapter is finished but not rewarded, or when it has
            // unreceived rewards.
            godKingItem.ShowRedPoint(curState == EAnlyzeLogicState.FINISH_NOT_REWARD || itemIsRedPoint);
        }
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }

    /// <summary>
    /// 打开神王之路按钮红点
    /// </summary>
    void ShowSectionBtnRedPoint()
    {
        // Recomputes the visible count the way InitStart does, but a section ID of 0 does not
        // trigger the cap here. GetShowCount reads the m_CurSectionID field, not this local value.
        int showNum = 5;
        int curNeedNum = 0;
        int max = DataInstance<Tab_AdvancedBase>.Instance.ListData.Count;
        int curSectionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID);
        showNum = GetShowCount();
        if (curSectionID < 0 || showNum > max)
        {
            showNum = max;
        }

        var configList = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        bool showRedPoint = false;
        for (int i = 0; i < configList.Count; i++)
        {
            if (curNeedNum >= showNum)
            {
                break;
            }
            var vData = configList[i];
            if (vData != null)
            {
                if (GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.FlagID) == 1
                    || GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(vData))
                {
                    showRedPoint = true;
                    break;
                }
            }
            curNeedNum++;
        }
        // Fires true if any of the first showNum chapters has flag value 1 or unreceived rewards.
        CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_RealmRedPoint, 1, showRedPoint);
    }

    public void GetRewardBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Asks for the selected chapter's reward and then sends a promote request. No local state
        // changes here.
        CG_CombatUpGetReward_Ask vCSMsg = new CG_CombatUpGetReward_Ask();
        vCSMsg.CurSectionID = m_SelectSectionID;
        NetworkSystem.Instance.SendMessage(vCSMsg);
        CG_RealmPromote_Ask vCSMsg1 = new CG_RealmPromote_Ask();
        NetworkSystem.Instance.SendMessage(vCSMsg1);
    }

    /// <summary>
    /// Hides the old rows and rebuilds the targets from MissionIDList, skipping -1 and IDs with no
    /// row. OrderBy is stable, so ties on UIID and SortLevel keep their config order. If the
    /// chapter is missing, the grid is left hidden and both lists stay empty.
    /// </summary>
    void InitAllTarget()
    {
        if (m_ItemGrid != null)
        {
            NGUITools.HideChildren(m_ItemGrid, itemRoot01, 0);
        }

        vNotDoneList.Clear();
        vDoneList.Clear();
        TargetList.Clear();
        var curSelectSectionID = DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(m_SelectSectionID);
        if (curSelectSectionID == null)
        {
            return;
        }
        for (int i = 0; i < curSelectSectionID.MissionIDList.Count; i++)
        {
            if (curSelectSectionID.MissionIDList[i] != -1)
            {
                var curTargetData = DataInstance<Tab_StrengthenBase>.Instance.GetDataById(curSelectSectionID.MissionIDList[i]);
                if (curTargetData != null)
                {
                    TargetList.Add(curTargetData);
                }
            }
        }
        //排序 先按UIID再按SortLevel
        TargetList = TargetList.OrderBy(o => o.UIID).ThenBy(y => y.SortLevel).ToList();
        for (int i = 0; i < TargetList.Count; i++)
        {
            InitTarget(TargetList[i]);
        }
        if (m_ItemGrid != null)
        {
            m_ItemGrid.Reposition();
            m_ItemSrcollView.ResetPosition();
            // Runs after Reposition, so SetLingQuEffet is called on every grid child once the
            // layout is set.
            for (int i = 0; i < m_ItemGridTr.childCount; i++)
            {
                var script = CheckAndAddComp<AnalyzeItem>(m_ItemGridTr.GetChild(i).gameObject);
                script.SetLingQuEffet();
            }
        }
    }

    /// <summary>
    /// A row appears only when the target's logic exists and is Opened. Both branches name the row
    /// after its SortIndex.
    /// </summary>
    void InitTarget(Tab_StrengthenBase vTargetBase)
    {
        if (vTargetBase == null)
        {
            return;
        }
        AnalyzeLogic vLogic = GameManager.gameManager.AnalyzeManager.TryGetLogic((EAnalyzeLogiceId)vTargetBase.UseLogic);
        if (vLogic != null && vLogic.Opened && m_ItemGrid != null)
        {
            var tr = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_AnalyzeItemObj);
            var scrpit = CheckAndAddComp<AnalyzeItem>(tr);
            bool isFinish = m_FinishList.Contains(vTargetBase.ID);
            scrpit.InitItem(vLogic, vTargetBase, isFinish);
            if (isFinish || scrpit.AnalyzeLogic.ProgressFull)
            {
                //已完成，或者没有完成但可以提交
                vDoneList.Add(scrpit);
                tr.name = scrpit.SortIndex.ToString();
            }
            else
            {
                vNotDoneList.Add(scrpit);
                tr.name = scrpit.SortIndex.ToString();
            }
        }
    }
}
