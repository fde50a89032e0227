/*
 * Builds a panel that lists residency classes as right-hand tabs, the goals of the selected class
 * as rows, and a bottom strip with progress and the class reward. Awake wires the widgets, creates
 * one ShenQiRenZhuRightTabItem per class row in InitPanel, picks the starting tab and calls
 * OnEnable, which subscribes to three events. SetIndex stores the class ID in nID, and UpdatePanel
 * rebuilds the goal rows and their tallies in nOpenNum and nAllNum, which UpdateDownItem then
 * shows. Goal state comes from GetTagStage: 1 claimed, 2 ready to claim, 3 not yet met. The red
 * points on the tabs use the same stages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

internal class ShenQiRenZhuPanel : ComponentBase
{
    UIScrollView m_ScrollView = null;
    UIGrid m_Table = null;
    Transform m_TableTr = null;
    /// <summary>
    /// Template row cloned under m_Table when UpdatePanel needs more rows than the table already
    /// has.
    /// </summary>
    GameObject m_Tag = null;

    /// <summary>
    /// Grid that receives one tab cell per class row in InitPanel.
    /// </summary>
    UIGrid m_TabList = null;

    GameObject m_DownInfo = null;
    UILabel m_DownInfoLabel1 = null;
    UILabel m_DownInfoLabel2 = null;
    UILabel m_DownInfoLabel3 = null;

    /// <summary>
    /// Three bottom states; UpdateDownItem and SetPanelStage turn on exactly one of them.
    /// </summary>
    GameObject m_DownInfoCanOpen = null;
    GameObject m_DownInfoOpened = null;
    GameObject m_DownInfoNotOpen = null;

    /// <summary>
    /// Holder for the button hint effect; SetEffect adds the effect only while this object has no
    /// children.
    /// </summary>
    GameObject m_DownInfoEffect = null;

    UISprite m_DownInfoIcon = null;
    UILabel m_DownInfoIconLabel = null;

    /// <summary>
    /// Tab cell template, cloned once per class row.
    /// </summary>
    private GameObject rightTabItem;
    private GameObject itemRoot01;

    //神器人驻
    private IDictionary<int, ShenQiRenZhuRightTabItem> rightTabList;
    /// <summary>
    /// ID of the selected class row, set by SetIndex. rightTabList above maps each class ID to its
    /// tab cell.
    /// </summary>
    int nID = 0;
    /// <summary>
    /// Goal rows whose mission bit is set, and all goal rows shown; UpdatePanel recounts both, and
    /// SetTagStage adds one to nOpenNum.
    /// </summary>
    int nOpenNum = 0;
    int nAllNum = 0;
    
    /// <summary>
    /// Shorthand for the player's artifact data. GetTagStage writes global:: when it needs a static
    /// method of the ArtifactData type instead of this property.
    /// </summary>
    private static ArtifactData ArtifactData => GameManager.gameManager.PlayerDataPool.ArtifactData;

    public override void Awake()
    {
        AttributeList allAttrList = GetAttrList();
        //TABLE
        this.m_ScrollView = allAttrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        this.m_Table = allAttrList.m_lstGameObj[1].GetComponent<UIGrid>();
        this.m_TableTr = this.m_Table.transform;
        this.m_Tag = allAttrList.m_lstGameObj[2];
        //TAB
        this.m_TabList = allAttrList.m_lstGameObj[3].GetComponent<UIGrid>();
        //DOWN
        this.m_DownInfo = allAttrList.m_lstGameObj[4];
        this.m_DownInfoLabel1 = allAttrList.m_lstLabel[0];
        this.m_DownInfoLabel2 = allAttrList.m_lstLabel[1];
        this.m_DownInfoLabel3 = allAttrList.m_lstLabel[2];
        
        this.m_DownInfoCanOpen = allAttrList.m_lstGameObj[5];  
        this.m_DownInfoOpened = allAttrList.m_lstGameObj[6];  
        this.m_DownInfoNotOpen = allAttrList.m_lstGameObj[7];

        this.m_DownInfoEffect = allAttrList.m_lstGameObj[8];

        this.m_DownInfoIcon = allAttrList.m_lstSprite[0];
        this.m_DownInfoIconLabel = allAttrList.m_lstLabel[3];

        //子项预设
        this.rightTabItem = allAttrList.m_lstGameObj[9];

        //按钮事件
        allAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
        //锁定内部容器
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

        //神器人驻 --右侧按钮组初始化
        if (rightTabList == null)
        {
            rightTabList = new Dictionary<int, ShenQiRenZhuRightTabItem>();
        }
        // Cleared so that the Add calls in InitPanel start from an empty map; Dictionary.Add
        // throws on a duplicate class ID.
        rightTabList.Clear();

        // The cached UI value is divided by 10 to get a goal ID. ShenQiRenZhuTag.OnClickGoTo
        // caches goal ID * 10 + 1, so goal 203 caches 2031 and yields tagId 203, and InitPanel
        // reopens the tab holding that goal. Zero or less means there is no goal to return to.
        int tagId = UIManager.GetCacheUIInfo() / 10;
        InitPanel(tagId);
        // Awake ends by calling OnEnable directly, which registers the event handlers and resets
        // the scroll view and grid.
        this.OnEnable();
    }

    public override void OnEnable()
    {
        // Event_ShenQiRenZhuPanel carries a class ID for SetPanelStage. The other two events
        // rebuild the rows of the current tab and refresh the red point of every tab.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShenQiRenZhuPanel, SetPanelStage);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenQiRenZhuTag, this.UpdatePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenQiRenZhuTagRedPoint, this.UpdateRedPoint);
        this.m_ScrollView.ResetPosition();
        this.m_Table.Reposition();
    }

    public override void OnDisable()
    {
        // Removes the same three handlers; OnDestroy also routes here.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShenQiRenZhuPanel, SetPanelStage);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenQiRenZhuTag, this.UpdatePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenQiRenZhuTagRedPoint, this.UpdateRedPoint);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void UpdateRedPoint()
    {
        // Applies the rule of WhetherTargetTagHasRedPoint to each class row and writes the result
        // to that class's tab cell. A class with no found goals has both counts at 0, so it is
        // flagged while its reward is not activated.
        List<Tab_ShenQiRenZhuClass> listData = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            var tab = listData[i];
            bool hint = false;
            if (ArtifactData.IsArtifactTabDataAvailable(tab))
            {
                int goalCount = 0;
                int claimedCount = 0;
                for (int j = 0; j < tab.TypeIdList.Count; j++)
                {
                    Tab_ShenQiRenZhuType dataById = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(tab.TypeIdList[j]);
                    if (dataById != null)
                    {
                        goalCount++;
                        int tagStage = GetTagStage(dataById);
                        // A stage-2 goal settles the answer. Its goalCount was already raised and
                        // its claimedCount was not, so the check after the loop cannot reset hint.
                        if (tagStage == 2)
                        {
                            hint = true;
                            break;
                        }
                        else if (tagStage == 1)
                        {
                            claimedCount++;
                        }
                    }
                }
                if (claimedCount == goalCount)
                {
                    hint = !ArtifactData.IsArtifactActivated(tab.RewardId);
                }
            }
            // Indexer lookup: every class row must already have a cell from InitPanel, or the
            // dictionary throws.
            rightTabList[tab.ID].RedPoint = hint;
        }
    }

    public void InitPanel(int tagId)
    {
        // Creates one tab cell per class row in table order and picks the tab to open. With a
        // tagId it is the first unlocked class whose goal list contains tagId; without one it is
        // the first class with a red point.
        List<Tab_ShenQiRenZhuClass> listData = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;
        // index holds the chosen class ID, with 0 meaning none yet; firstIndex keeps the ID of the
        // first class row, locked or not.
        int index = 0, firstIndex = -1;
        List<int> availableIdList = new List<int>();
        for (int i = 0; i < listData.Count; i++)
        {
            Tab_ShenQiRenZhuClass shenQiRenZhuClass = listData[i];
            //Tab实例化并初始化
            GameObject tabGo = NGUITools.AddChild(this.m_TabList.gameObject, rightTabItem, false);
            ShenQiRenZhuRightTabItem shenQiRenZhuTabItem = CheckAndAddComp<ShenQiRenZhuRightTabItem>(tabGo);
            //Tab类型
            shenQiRenZhuTabItem.TagLabel = shenQiRenZhuClass.Name;
            //Tab点击绑定
            shenQiRenZhuTabItem.SetCallback(()
                => SwitchTag(shenQiRenZhuClass.ID));
            if (firstIndex < 0)
            {
                firstIndex = shenQiRenZhuClass.ID;
            }
            shenQiRenZhuTabItem.Lock = !ArtifactData.IsArtifactTabDataAvailable(shenQiRenZhuClass);
            if (!shenQiRenZhuTabItem.Lock)
            {
                availableIdList.Add(shenQiRenZhuClass.ID);
                //该标签下的驻留目标可激活
                if (tagId > 0 && index <= 0)
                {
                    for (int j = 0; j < shenQiRenZhuClass.TypeIdList.Count; j++)
                    {
                        if (tagId == shenQiRenZhuClass.TypeIdList[j])
                        {
                            index = shenQiRenZhuClass.ID;
                            break;
                        }
                    }
                }
            }
            //有理由需要提前展开
            if (tagId <= 0 && index <= 0)
            {
                if (WhetherTargetTagHasRedPoint(shenQiRenZhuClass))
                {
                    index = shenQiRenZhuClass.ID;
                }
            }
            //保存
            rightTabList.Add(shenQiRenZhuClass.ID, shenQiRenZhuTabItem);
        }
        //索引修正
        if (index <= 0)
        {
            // Fallback when nothing matched. With at most one unlocked class it opens the first
            // class row; otherwise it opens the second-to-last unlocked one, so unlocked IDs 1, 2,
            // 3 give 2.
            index = availableIdList.Count <= 1 ? firstIndex : availableIdList[availableIdList.Count - 2];
        }
        this.SetIndex(index);
        // Runs after every cell is in rightTabList, which UpdateRedPoint indexes by class ID.
        UpdateRedPoint();
    }

    /// <summary>
    /// Returns true for an available class if any goal is in stage 2, or if every found goal is
    /// claimed but the class reward is not activated. Goal IDs without a type row are left out of
    /// both counts.
    /// </summary>
    private bool WhetherTargetTagHasRedPoint(Tab_ShenQiRenZhuClass tab_ShenQiRenZhuClass)
    {
        bool hint = false;
        if (ArtifactData.IsArtifactTabDataAvailable(tab_ShenQiRenZhuClass))
        {
            int goalCount = 0;
            int claimedCount = 0;
            for (int j = 0; j < tab_ShenQiRenZhuClass.TypeIdList.Count; j++)
            {
                Tab_ShenQiRenZhuType dataById = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(tab_ShenQiRenZhuClass.TypeIdList[j]);
                if (dataById != null)
                {
                    goalCount++;
                    int tagStage = GetTagStage(dataById);
                    if (tagStage == 2)
                    {
                        hint = true;
                        break;
                    }
                    else if (tagStage == 1)
                    {
                        claimedCount++;
                    }
                }
            }
            if (claimedCount == goalCount)
            {
                hint = !ArtifactData.IsArtifactActivated(tab_ShenQiRenZhuClass.RewardId);
            }
        }
        return hint;
    }

    /// <summary>
    /// Rebuilds the goal rows of class nID. All rows are hidden first, then three passes over
    /// TypeIdList add stage-2 goals, then stage-3, then stage-1. rowIndex runs across all three
    /// passes, so existing rows are reused before new ones are cloned. If nID has no class row,
    /// nothing else changes.
    /// </summary>
    private void UpdatePanel()
    {
        // The counters are reset before the early return, so a missing class leaves them at 0.
        nOpenNum = 0;
        nAllNum = 0;
        int rowIndex = 0;
        Tab_ShenQiRenZhuClass dataById = DataInstance<Tab_ShenQiRenZhuClass>.Instance.GetDataById(nID);
        if (dataById == null)
        {
            return;
        }

        // Marks only the selected class's tab cell as active.
        foreach (var obj in rightTabList)
        {
            obj.Value.Active = obj.Key == dataById.ID;
        }
        for (int i = 0; i < this.m_TableTr.childCount; i++)
        {
            this.m_TableTr.GetChild(i).gameObject.SetActive(false);
        }
        //可开启
        for (int i = 0; i < dataById.TypeIdList.Count; i++)
        {
            int id = dataById.TypeIdList[i];
            // Entries of -1 in TypeIdList are skipped and get no row.
            if (id != -1)
            {
                Tab_ShenQiRenZhuType goalTab = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(id);
                if (goalTab != null)
                {
                    int tagStage = GetTagStage(goalTab);
                    if (tagStage == 2)
                    {
                        GameObject oneItemObj = GetOneItemObj(rowIndex);
                        rowIndex++;
                        ShenQiRenZhuTag shenQiRenZhuTag = CheckAndAddComp<ShenQiRenZhuTag>(oneItemObj);

                        // The goal ID carries both group and bit: ID 203 gives bit 3 and mission
                        // data id 998 + 2 - 1 = 999, the same bits that GetTagStage reads.
                        int bitNum = goalTab.ID % 10;
                        int missionid = 998 + goalTab.ID / 100 - 1;
                        int vMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)missionid);

                        // nOpenNum counts only the mission bit and not an activated class reward,
                        // so it can be lower than the number of stage-1 rows.
                        if (BitOperator.GetBitFlag(vMission, bitNum))
                        {
                            nOpenNum++;
                        }
                        nAllNum++;
                        shenQiRenZhuTag.Init(goalTab, tagStage);

                        oneItemObj.SetActive(true);
                    }
                }
            }
        }
        //未达成
        for (int i = 0; i < dataById.TypeIdList.Count; i++)
        {
            int id = dataById.TypeIdList[i];
            if (id != -1)
            {
                Tab_ShenQiRenZhuType goalTab = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(id);
                if (goalTab != null)
                {
                    int tagStage = GetTagStage(goalTab);
                    if (tagStage == 3)
                    {
                        GameObject oneItemObj = GetOneItemObj(rowIndex);
                        rowIndex++;
                        ShenQiRenZhuTag shenQiRenZhuTag = CheckAndAddComp<ShenQiRenZhuTag>(oneItemObj);

                        int bitNum = goalTab.ID % 10;
                        int missionid;
                        missionid = 998 + goalTab.ID / 100 - 1;
                        int vMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)missionid);

                        if (BitOperator.GetBitFlag(vMission, bitNum))
                        {
                            nOpenNum++;
                        }
                        nAllNum++;
                        shenQiRenZhuTag.Init(goalTab, tagStage);

                        oneItemObj.SetActive(true);
                    }
                }
            }
        }
        //已开启
        for (int i = 0; i < dataById.TypeIdList.Count; i++)
        {
            int id = dataById.TypeIdList[i];
            if (id != -1)
            {
                Tab_ShenQiRenZhuType goalTab = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(id);
                if (goalTab != null)
                {
                    int tagStage = GetTagStage(goalTab);
                    if (tagStage == 1)
                    {
                        GameObject oneItemObj = GetOneItemObj(rowIndex);
                        rowIndex++;
                        ShenQiRenZhuTag shenQiRenZhuTag = CheckAndAddComp<ShenQiRenZhuTag>(oneItemObj);

                        int bitNum = goalTab.ID % 10;
                        int missionid;
                        missionid = 998 + goalTab.ID / 100 - 1;
                        int vMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)missionid);

                        if (BitOperator.GetBitFlag(vMission, bitNum))
                        {
                            nOpenNum++;
                        }
                        nAllNum++;
                        shenQiRenZhuTag.Init(goalTab, tagStage);

                        oneItemObj.SetActive(true);
                    }
                }
            }
        }
        //排序
        this.m_ScrollView.ResetPosition();
        this.m_Table.Reposition();
        this.UpdateDownItem();
    }

    /// <summary>
    /// Returns the row at position index, or clones m_Tag under the table when index is past the
    /// last child. UpdatePanel asks for positions in order, so each call adds at most one row. This
    /// method activates reused rows; the caller activates new clones.
    /// </summary>
    private GameObject GetOneItemObj(int index)
    {
        int childCount = this.m_TableTr.childCount;
        if (index + 1 > childCount)
        {
            return NGUITools.AddChild(m_Table.gameObject, m_Tag, false);
        }
        Transform child = this.m_TableTr.GetChild(index);
        GameObject gameObject = (child != null) ? child.gameObject : null;
        if (gameObject != null)
        {
            gameObject.SetActive(true);
        }
        return gameObject;
    }

    /// <summary>
    /// Works out the stage of one goal from its ID: ID / 100 is the class ID and ID % 10 the bit in
    /// the mission data. The result is 1 when that bit is set or the class reward is activated, 2
    /// when the artifact condition holds, and 3 otherwise. The class row for ID / 100 must exist
    /// whenever the bit is clear, because its RewardId is then read.
    /// </summary>
    private static int GetTagStage(Tab_ShenQiRenZhuType vTab)
    {
        int missionGroupId = vTab.ID / 100;
        Tab_ShenQiRenZhuClass dataById = DataInstance<Tab_ShenQiRenZhuClass>.Instance.GetDataById(missionGroupId);
        bool claimed = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(998 + vTab.ID / 100 - 1)), vTab.ID % 10) || ArtifactData.IsArtifactActivated(dataById.RewardId);
        int result;
        if (claimed)
        {
            result = 1;
        }
        else
        {
            // global:: selects the ArtifactData type and its static condition check rather than
            // this class's ArtifactData property.
            if (!global::ArtifactData.CheckArtifactConditionOK(vTab.GoalType, vTab.GoalNum, vTab.Param))
            {
                result = 3; //目标不符合
            }
            else
            {
                result = 2;//可激活
            }
        }
        return result;
    }

    /// <summary>
    /// InitPanel and SwitchTag select a class through here, which also rebuilds the rows and the
    /// bottom strip.
    /// </summary>
    public void SetIndex(int id)
    {
        this.nID = id;
        this.UpdatePanel();
    }

    /// <summary>
    /// Tab click handler. An unlocked class is selected. A locked class is not selected;
    /// OpenConditionType picks what happens instead: 1 shows tip 38007 with the condition
    /// parameter, 2 opens ArtifactJuBaoPenTips and, once it is shown, fires
    /// Event_OpenShenQiRenZhuTip with the class ID, and any other value shows tip 38008.
    /// </summary>
    public void SwitchTag(int id)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        var clientTab = DataInstance<Tab_ShenQiRenZhuClass>.Instance.GetDataById(id);
        if (clientTab == null)
        {
            return;
        }

        if (ArtifactData.IsArtifactTabDataAvailable(clientTab))
        {
            SetIndex(id);
        }
        else
        {
            switch (clientTab.OpenConditionType)
            {
                case 1:
                    MessageTipManager.ShowTips(38007, clientTab.OpenConditionParam);
                    break;
                case 2:
                    UIManager.ShowUI(UIInfo.ArtifactJuBaoPenTips, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OpenShenQiRenZhuTip, id);
                    });
                    break;
                default:
                    MessageTipManager.ShowTips(38008);
                    break;
            }
        }
    }

    /// <summary>
    /// Fills the bottom strip for class nID. It needs both the class row and an artifact row for
    /// its RewardId; without either the strip stays unchanged. Label 3 shows the tallies, for
    /// example "[2/3]" for two of three goals open.
    /// </summary>
    public void UpdateDownItem()
    {
        Tab_ShenQiRenZhuClass dataById = DataInstance<Tab_ShenQiRenZhuClass>.Instance.GetDataById(nID);
        if (dataById == null)
        {
            return;
        }
        Tab_ArtifactBase tab = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(dataById.RewardId);
        if (tab == null)
        {
            return;
        }

        this.m_DownInfoLabel1.text = StrDictionary.GetClientDictionaryString(38005);
        // Builders come from a shared pool and go back to it right after ToString.
        StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append(dataById.Name);
        stringBuilder.Append("!");
        string res = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        this.m_DownInfoLabel2.text = res;
        stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append("[");
        stringBuilder.Append(nOpenNum);
        stringBuilder.Append("/");
        stringBuilder.Append(nAllNum);
        stringBuilder.Append("]");
        res = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        this.m_DownInfoLabel3.text = res;

        // An activated reward shows the opened state. All counted goals open shows the can-open
        // state with its effect. Anything else turns red with the not-open state. With no goal
        // rows, 0 equals 0 and the can-open branch is taken.
        if (ArtifactData.IsArtifactActivated(dataById.RewardId))
        {
            m_DownInfoLabel3.color = new Color(0.345f, 0.678f, 0.494f, 1f);
            m_DownInfoLabel3.effectColor = new Color(0.06f, 0.37f, 0.2f, 1);

            UIChecker.SetActive(m_DownInfoOpened, true);
            UIChecker.SetActive(m_DownInfoCanOpen, false);
            UIChecker.SetActive(m_DownInfoNotOpen, false);
        }
        else if (nAllNum == nOpenNum)
        {
            m_DownInfoLabel3.color = new Color(0.345f, 0.678f, 0.494f, 1f);
            m_DownInfoLabel3.effectColor = new Color(0.06f, 0.37f, 0.2f, 1);

            UIChecker.SetActive(m_DownInfoOpened, false);
            UIChecker.SetActive(m_DownInfoCanOpen, true);
            UIChecker.SetActive(m_DownInfoNotOpen, false);

            SetEffect(m_DownInfoEffect.gameObject);
        }
        else
        {
            m_DownInfoLabel3.color = new Color(0.992f, 0.152f, 0.145f, 1f);
            m_DownInfoLabel3.effectColor = new Color(1, 0.325f, 0.395f, 1);

            UIChecker.SetActive(m_DownInfoOpened, false);
            UIChecker.SetActive(m_DownInfoCanOpen, false);
            UIChecker.SetActive(m_DownInfoNotOpen, true);
        }

        m_DownInfoIcon.spriteName = dataById.Icon;
        m_DownInfoIconLabel.text = dataById.Introduce;
    }

    /// <summary>
    /// Sends a request with Type 1 and the selected class ID; goal rows send Type 0 with a goal ID
    /// instead.
    /// </summary>
    public void OnClickOpen()
    {
        CG_ShenQiRenZhu_Ask cg_ASK = new CG_ShenQiRenZhu_Ask();
        cg_ASK.Type = 1;
        cg_ASK.Index = nID;
        NetworkSystem.Instance.SendMessage(cg_ASK);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);   //对话音效
    }

    /// <summary>
    /// Marks the rows whose goal ID equals nIndex as stage 1, counts one more open goal and redraws
    /// the bottom strip, without a full UpdatePanel. CheckAndAddComp runs on every child, hidden
    /// rows included.
    /// </summary>
    public void SetTagStage(int nIndex)
    {
        for (int i = 0; i < this.m_TableTr.childCount; i++)
        {
            ShenQiRenZhuTag shenQiRenZhuTag = CheckAndAddComp<ShenQiRenZhuTag>(this.m_TableTr.GetChild(i).gameObject);
            if (shenQiRenZhuTag.Index == nIndex)
            {
                shenQiRenZhuTag.SetStage(1);
            }
        }

        this.nOpenNum++;

        UpdateDownItem();
    }

    /// <summary>
    /// Handler for Event_ShenQiRenZhuPanel, ignored unless the ID is the selected class. It shows
    /// the opened state and stores the class reward as both the new and the shown artifact ID. It
    /// then clears all cached UI, closes the treasure tip panels and opens GetArtifact.
    /// </summary>
    public void SetPanelStage(int vIndex)
    {
        if (vIndex == nID)
        {
            this.m_DownInfoOpened.SetActive(true);
            this.m_DownInfoCanOpen.SetActive(false);
            this.m_DownInfoNotOpen.SetActive(false);

            var vData = DataInstance<Tab_ShenQiRenZhuClass>.Instance.GetDataById(vIndex);
            GameManager.gameManager.PlayerDataPool.ArtifactData.GetNewArtifactId = vData.RewardId;
            GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = vData.RewardId;
            UIManager.ClearAllCacheUI();
            UIManager.CloseUI(UIInfo.TreasureTipsPanel, true, false);
            if (UIManager.GetUIByUIInfo(UIInfo.QiZhenYiMyTreasureTips) != null)
            {
                UIManager.CloseUI(UIInfo.QiZhenYiMyTreasureTips, true, false);
            }
            UIManager.ShowUI(UIInfo.GetArtifact);
        }
    }

    /// <summary>
    /// Creates the hint effect under go only when go has no children, so repeated calls keep a
    /// single effect.
    /// </summary>
    public void SetEffect(UnityEngine.GameObject go)
    {
        if (go.transform.childCount <= 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_small", go, 0, "BG_FirstEffect");
        }
    }
}
