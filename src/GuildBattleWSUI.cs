/*
 * Drives the guild battle war-flag window. Start builds one GuildBattleRewardUnit per win count
 * from m_MinWSCount to m_MaxWSCount and shows the champion's win count. The assign panel lets a
 * player who passes CheckAssign hand the champion's loot to a guild member. OnClickAssignBtn fills
 * the loot cells and a sorted member list, the two click handlers record the chosen item id and
 * member guid, and OnClickAssignRewardToMemberBtn sends those two values. When
 * Event_RefreshGuildBattleAssign fires, RefreshAssignPanel redraws the loot cell or closes the
 * panel.
 */
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using UnityEngine;

public class GuildBattleWSUI : ComponentBase  //工会战战旗界面
{
    /// <summary>
    /// Start loops inclusively over this range, so 2 to 30 yields 29 reward units, one per win
    /// count.
    /// </summary>
    int m_MinWSCount = 2;
    int m_MaxWSCount = 30;

    public GameObject m_AssignBtn;//战旗分配入口
    public GameObject m_NoneBtn;//无战旗分配入口

    public UILabel m_WSLabel;//公会战胜利X次
    public GameObject m_nNoAssign;
    public GameObject m_nAssign;

    public GameObject m_PrefGuildBattleRewardUnit;
    public UIGrid m_GuildBattleRewardGrid;//公会战旗列表
    /// <summary>
    /// Passed together with the reward grid to NGUITools.HideChildren and GetChild; Awake creates
    /// it only while it is still null.
    /// </summary>
    GameObject itemRoot01;

    public GameObject m_AssignPanel;
    public GameObject m_AssignReward1;//分配奖励
    public UIItemCtrl m_AssignItemCtrl1;
    public UILabel m_AssignRewardLabel1;
    public GameObject m_AssignReward2;//分配奖励
    public UIItemCtrl m_AssignItemCtrl2;
    public UILabel m_AssignRewardLabel2;
    public GameObject m_PrefGuildBattleMemberUnit;
    public UIGrid m_GuildBattleMemberGrid;//工会成员
    GameObject itemRoot02;

    /// <summary>
    /// Ids of the two loot cells. Each is set only when the item table has a row for the id;
    /// otherwise the previous value stays.
    /// </summary>
    int m_AssignItemId1;//奖励物品ID；当前选中；
    int m_AssignItemId2;
    /// <summary>
    /// The highlighted loot cell. OnClickAssignReward compares against it to skip repeat clicks and
    /// to reset the look of the previous cell.
    /// </summary>
    GameObject m_CurAssignReward;
    int m_CurAssignItemId;//当前物品id
    GuildBattleMemberUnit m_CurGuildMember;//当前选中的工会成员
    /// <summary>
    /// Together with m_CurAssignItemId, this is exactly what OnClickAssignRewardToMemberBtn sends,
    /// so both are expected to be set by the click handlers before the send button is used.
    /// </summary>
    long m_CurGuildMemberGuid;//当前选中的工会成员ID
    UICommonTitle m_title;

    int m_BitNum;


    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4708);
        // These child paths must exist under this transform; if one does not, Find returns null
        // and the .gameObject access throws.
        m_AssignBtn = transform.Find("RewardOp/AssignBtn").gameObject;
        m_NoneBtn = transform.Find("RewardOp/NoneBtn").gameObject;
        m_nNoAssign = transform.Find("RewardAssign/NoAssignbyn").gameObject;
        m_nAssign = transform.Find("RewardAssign/AssignBtn").gameObject;
        m_AssignPanel = transform.Find("RewardAssign").gameObject;
        m_AssignReward1 = transform.Find("RewardAssign/Reward1").gameObject;
        m_AssignReward2 = transform.Find("RewardAssign/Reward2").gameObject;

        // The AttributeList must hold at least ten GameObjects in this order: two unit prefabs,
        // the win label, the reward grid, two item-cell and label pairs, the member grid and the
        // title.
        AttributeList AttributeList = transform.GetComponent<AttributeList>();
        m_PrefGuildBattleRewardUnit = AttributeList.m_lstGameObj[0];
        m_PrefGuildBattleMemberUnit = AttributeList.m_lstGameObj[1];
        m_WSLabel = AttributeList.m_lstGameObj[2].GetComponent<UILabel>();
        m_GuildBattleRewardGrid = AttributeList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_AssignItemCtrl1 = CheckAndAddComp<UIItemCtrl>(AttributeList.m_lstGameObj[4]);
        m_AssignRewardLabel1 = AttributeList.m_lstGameObj[5].GetComponent<UILabel>();
        m_AssignItemCtrl2 = CheckAndAddComp<UIItemCtrl>(AttributeList.m_lstGameObj[6]);
        m_AssignRewardLabel2 = AttributeList.m_lstGameObj[7].GetComponent<UILabel>();
        m_GuildBattleMemberGrid = AttributeList.m_lstGameObj[8].GetComponent<UIGrid>();
        m_title = CheckAndAddComp<UICommonTitle>(AttributeList.m_lstGameObj[9]);

        // Uses the same window id 303 that OnClickCloseBtn passes to UIManager.CloseUI.
        m_title.Init(303, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }

        // The item roots are created before Start so the reward grid can be filled; OnEnable is
        // called here to register the refresh event.
        Start();
        OnEnable();
        // Click handlers are attached after Start, which has already set the assign and none
        // buttons through CheckAssignBtn.
        UIEventListener.Get(m_AssignBtn).onClick = OnClickAssignBtn;
        AttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickCloseAssignBtn));
        AttributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickAssignRewardToMemberBtn));
    }

    void Start()
    {

        //生成 公会战奖励列表
        NGUITools.HideChildren(m_GuildBattleRewardGrid, itemRoot01);
        m_GuildBattleRewardGrid.gameObject.SetActive(true);
        for (int i = m_MinWSCount; i <= m_MaxWSCount; i++)
        {
            GameObject unit = NGUITools.GetChild(m_GuildBattleRewardGrid.gameObject, itemRoot01, m_PrefGuildBattleRewardUnit);
            CheckAndAddComp<GuildBattleRewardUnit>(unit).SetGuildBattleReward(i);
        }
        m_GuildBattleRewardGrid.transform.GetComponent<UIGrid>().Reposition();
        // Reposition lays out the new units and ResetPosition scrolls the parent view back to its
        // start, so the grid's parent must carry a UIScrollView.
        m_GuildBattleRewardGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();

        // A player outside the champion guild sees a win count of 0 instead of the champion's
        // count.
        if (GameManager.gameManager.GuildManager.GuildBattle.Champion.GuildGuid != GameManager.gameManager.PlayerDataPool.GuildId)//该公会不是冠军公会
        {
            m_WSLabel.text = StrDictionary.GetClientDictionaryString(1663073) + 0.ToString() + StrDictionary.GetClientDictionaryString(1663074);
        }
        else
        {
            m_WSLabel.text = StrDictionary.GetClientDictionaryString(1663073) + GameManager.gameManager.GuildManager.GuildBattle.Champion.WinCount.ToString() + StrDictionary.GetClientDictionaryString(1663074);
        }

        CheckAssignBtn();
        m_AssignPanel.SetActive(false);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshGuildBattleAssign, RefreshAssignPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshGuildBattleAssign, RefreshAssignPanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Exactly one of the two entry buttons is active, and OnClickAssignBtn relies on m_NoneBtn to
    /// reject clicks.
    /// </summary>
    public void CheckAssignBtn()
    {
        bool CanAssign = CheckAssign();
        m_AssignBtn.SetActive(CanAssign);
        m_NoneBtn.SetActive(!CanAssign);
    }

    /// <summary>
    /// Returns true only when GuildPosition is 1 or lower, the player's guild is the champion, the
    /// champion has at least one loot item and WinCount is at least 2. A WinCount of 1 returns
    /// false even with loot present.
    /// </summary>
    public static bool CheckAssign()
    {
        //不是公会战冠军公会的公会长(副公会长)
        if ((GameManager.gameManager.PlayerDataPool.GuildPosition > 1)
            || GameManager.gameManager.GuildManager.GuildBattle.Champion.GuildGuid != GameManager.gameManager.PlayerDataPool.GuildId
            || GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList.Count == 0
            || GameManager.gameManager.GuildManager.GuildBattle.Champion.WinCount < 2)
        {
            return false;
        }

        return true;
    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(303);
    }

    public void OnClickCloseAssignBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_GuildBattleRewardGrid.gameObject.SetActive(true);
        m_AssignPanel.SetActive(false);
        CheckAssignBtn();
        // Resets the panel icons to the no-selection state; the member highlight itself is cleared
        // the next time OnClickAssignBtn runs.
        m_nNoAssign.SetActive(true);
        m_nAssign.SetActive(false);
    }

    public void OnClickAssignBtn(GameObject go)
    {
        // Rejects the click when CheckAssignBtn has shown the none button, that is when
        // CheckAssign was false at the last check.
        if (m_NoneBtn.activeSelf)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_GuildBattleRewardGrid.gameObject.SetActive(false);
        m_AssignPanel.SetActive(true);
        //设置战利品分配面板
        if (GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList == null)
        {
            return;
        }
        List<WELTATROGuildMember> TempWELTATROGuildMemberList;
        //战利品列表
        List<int> itemList = GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList;

        if (itemList.Count == 0)
        {
            return;
        }

        m_AssignReward1.SetActive(true);
        UIEventListener.Get(m_AssignReward1).onClick = OnClickAssignReward;
        CItem item = new CItem();
        item.ItemId = itemList[0];
        item.ItemCount = 1;
        m_AssignItemCtrl1.ChangeItem(item, m_BitNum);
        m_AssignItemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
        if (tab != null)
        {
            m_AssignRewardLabel1.text = tab.Name;
            m_AssignItemId1 = item.ItemId;
        }
        //有两个战利品可以分配
        if (itemList.Count > 1)
        {
            m_AssignReward2.SetActive(true);
            UIEventListener.Get(m_AssignReward2).onClick = OnClickAssignReward;
            CItem item1 = new CItem();
            item1.ItemId = itemList[1];
            item1.ItemCount = 1;

            m_AssignItemCtrl2.ChangeItem(item1, m_BitNum);
            m_AssignItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            Tab_CommonItem tab1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(item1.ItemId);
            if (tab1 != null)
            {
                m_AssignRewardLabel2.text = tab1.Name;
                m_AssignItemId2 = item1.ItemId;
            }
        }

        //默认选第一个
        OnClickAssignReward(m_AssignReward1);

        //生成工会成员列表
        NGUITools.HideChildren(m_GuildBattleMemberGrid, itemRoot02);
        // Clears the highlight of a member chosen during an earlier opening, so OnClickGuildMember
        // starts from no selection.
        if (m_CurGuildMember != null)
        {
            m_CurGuildMember.transform.Find("ChooseSprite").gameObject.SetActive(false);
            m_CurGuildMember = null;
        }
        m_GuildBattleMemberGrid.gameObject.SetActive(true);
        TempWELTATROGuildMemberList = GameManager.gameManager.GuildManager.GetGuildMemList();
        //按官阶升序，同官阶等级高的在前
        TempWELTATROGuildMemberList.Sort(Compare);
        if (TempWELTATROGuildMemberList != null)
        {
            // Each unit gets the same click handler. The first unit, which is the top of the
            // sorted order, is selected automatically, so a target guid is set whenever the list
            // has members.
            for (int i = 0; i < TempWELTATROGuildMemberList.Count; i++)
            {
                WELTATROGuildMember guildMember = TempWELTATROGuildMemberList[i];
                GameObject unit = NGUITools.GetChild(m_GuildBattleMemberGrid.gameObject, itemRoot02, m_PrefGuildBattleMemberUnit);
                CheckAndAddComp<GuildBattleMemberUnit>(unit).SetGuildBattleMember(guildMember.CharName, guildMember.GuildPosition, guildMember.CharGuid);
                UIEventListener.Get(unit).onClick = OnClickGuildMember;
                if (i == 0)
                {
                    OnClickGuildMember(unit);
                }
            }
            m_GuildBattleMemberGrid.transform.GetComponent<UIGrid>().Reposition();
            m_GuildBattleMemberGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
        // The list goes back to MyListPool once the units are built, so it must not be kept or
        // read after this line.
        MyListPool<WELTATROGuildMember>.Recycle(TempWELTATROGuildMemberList);
    }

    /// <summary>
    /// Sorts by ascending position, then by higher level first. Members tied on position and level
    /// compare equal.
    /// </summary>
    public int Compare(WELTATROGuildMember a, WELTATROGuildMember b)
    {
        // For example, positions 1 and 2 return -1, so position 1 sorts first. With both members
        // at position 2, levels 80 and 60 return -1, so level 80 sorts first.
        if (a.GuildPosition < b.GuildPosition)
        {
            return -1;
        }
        else if (a.GuildPosition > b.GuildPosition)
        {
            return 1;
        }

        if (a.CharLevel > b.CharLevel)
        {
            return -1;
        }
        else if (a.CharLevel < b.CharLevel)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// 选中分配的奖励
    /// </summary>
    public void OnClickAssignReward(GameObject go)
    {
        if (go == m_CurAssignReward)
        {
            return;
        }

        // The previous cell goes back to the unchosen sprite and label colour before the clicked
        // cell is highlighted.
        if (m_CurAssignReward != null)
        {
            m_CurAssignReward.transform.Find("ChooseSprite").gameObject.SetActive(false);
            m_CurAssignReward.transform.Find("UnChooseSprite").gameObject.SetActive(true);
            m_CurAssignReward.transform.Find("Label").GetComponent<UILabel>().color = Utils.GetColorByString("B8D7FF");
        }
        else //第一次选中，下面切换后为第一个奖励
        {
            // On the first selection there is no previous item; the id is set below from the
            // clicked cell.
            m_CurAssignItemId = m_AssignItemId2;
        }

        go.transform.Find("ChooseSprite").gameObject.SetActive(true);
        go.transform.Find("UnChooseSprite").gameObject.SetActive(false);
        go.transform.Find("Label").GetComponent<UILabel>().color = Utils.GetColorByString("2D303C");
        m_CurAssignReward = go;
        // Takes the id of the cell that was clicked.
        m_CurAssignItemId = go == m_AssignReward1 ? m_AssignItemId1 : m_AssignItemId2;
    }

    /// <summary>
    /// 选中分配给的成员
    /// </summary>
    public void OnClickGuildMember(GameObject go)
    {
        // Comparing the GuildBattleMemberUnit of the clicked object with the current one makes a
        // repeat click do nothing.
        if (CheckAndAddComp<GuildBattleMemberUnit>(go) == m_CurGuildMember)
        {
            return;
        }

        if (m_nNoAssign.activeSelf) //隐藏无可分配Icon
        {
            m_nNoAssign.SetActive(false);
        }
        m_nAssign.SetActive(true);

        go.transform.Find("ChooseSprite").gameObject.SetActive(true);
        if (m_CurGuildMember != null)
        {
            m_CurGuildMember.transform.Find("ChooseSprite").gameObject.SetActive(false);
        }
        m_CurGuildMember = CheckAndAddComp<GuildBattleMemberUnit>(go);
        // The guid is copied out so the send button can read it without going back to the unit.
        m_CurGuildMemberGuid = m_CurGuildMember.GetMemberGuid();
    }

    /// <summary>
    /// 分配战利品按钮
    /// </summary>
    public void OnClickAssignRewardToMemberBtn()
    {
        // Sends the member guid and item id last recorded by OnClickGuildMember and the reward
        // selection.
        CG_AssignGuildBattleReward msg = new CG_AssignGuildBattleReward();
        msg.CharGuid = m_CurGuildMemberGuid;
        msg.ItemId = m_CurAssignItemId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void RefreshAssignPanel()
    {
        // Runs on Event_RefreshGuildBattleAssign and reads the champion's current loot list again.
        List<int> itemList = GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList;
        if (itemList.Count == 0)
        {
            //没有战利品，关闭分配面板
            OnClickCloseAssignBtn();
            return;
        }

        //剩余一个战利品可分配
        m_AssignReward2.SetActive(false);
        // With the second cell hidden, the first cell is rebound to itemList[0]; any later entries
        // are not shown.
        UIEventListener.Get(m_AssignReward1).onClick = OnClickAssignReward;
        CItem item = new CItem();
        item.ItemId = itemList[0];
        item.ItemCount = 1;
        m_AssignItemCtrl1.ChangeItem(item, m_BitNum);
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
        if (tab != null)
        {
            m_AssignRewardLabel1.text = tab.Name;
            m_AssignItemId1 = item.ItemId;
        }
        // The item id is set directly rather than through OnClickAssignReward, so the highlighted
        // cell held in m_CurAssignReward is left as it was.
        m_CurAssignItemId = itemList[0];
    }
}
