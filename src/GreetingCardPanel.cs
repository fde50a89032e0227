/*
 * Lets the player pick an online friend or guild member, edit a message and send a greeting card
 * to the server, and also shows the activity countdown, the cards owned and the daily send rewards
 * unlocked at 3 and 5 sends. Awake binds widgets by fixed attribute-list index, then OnEnable
 * registers two refresh events and resets the send state, which also asks the server for guild
 * member data. The name-list click handlers fill the selection fields (m_selectType, m_ReceiverId,
 * m_friendIndex, m_guildMemberIndex), and OnClickSendBtn checks them again before sending. Card
 * counts and reward flags are read from mission data each time, so the display changes only when
 * the registered events or Update re-run the refresh methods.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.Mission;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

class GreetingCardPanel : ComponentBase
{
    private UILabel m_CountDownLabel;

    private UIGrid m_Grid;

    private UILabel m_ReceiverName;

    private GameObject m_NameScroll;

    /// <summary>
    /// Template row passed to NGUITools.GetChild for each entry in the name list.
    /// </summary>
    private GameObject m_Target;

    private UILabel m_ContentLabel;

    private UIInput m_ContentInput;


    private UIScrollView m_RewardScrollView;

    private UIGrid m_RewardGrid;

    private GameObject m_RewardPref;

    private UILabel m_CardCountLabel;

    private UILabel m_GetRewardLabel1;

    private UILabel m_GetRewardLabel2;

    private UILabel m_GetRewardLabel3;

    private GameObject m_getRewardEffect2;

    private GameObject m_getRewardEffect3;

    private GameObject m_sendBtnEffect;

    private GameObject m_btnRedPoint;

    private GameObject m_HasGot2;

    private GameObject m_HasGot3;

    /// <summary>
    /// Second argument to NGUITools.HideChildren/GetChild for the name grid; itemRoot02 plays the
    /// same role for the reward grid.
    /// </summary>
    private GameObject itemRoot01;

    private GameObject itemRoot02;

    /// <summary>
    /// Receiver guid of the current pick; -1 means nothing is picked, and OnClickSendBtn refuses to
    /// send while it is below zero.
    /// </summary>
    private long m_ReceiverId = -1;

    /// <summary>
    /// Seconds component of the last countdown shown, so the label string is rebuilt only when that
    /// value changes rather than on every frame.
    /// </summary>
    private int m_lastSecond = -1;

    /// <summary>
    /// Set once the end time has passed; Update stops calling UpdateEndTime after that.
    /// </summary>
    private bool m_bEnd;

    /// <summary>
    /// Key of the picked friend, parsed from the row name; OnClickSendBtn looks it up in FriendDict
    /// again so a friend removed after the pick is caught.
    /// </summary>
    private long m_friendIndex = -1;
    /// <summary>
    /// Index into mGuildAllMems, not a guid, so it is only meaningful for the snapshot taken by the
    /// last RefreshNameview.
    /// </summary>
    private int m_guildMemberIndex = -1;

    /// <summary>
    /// Copy of the guild member list taken on each name-list refresh; guild row names hold indices
    /// into this list.
    /// </summary>
    private List<WELTATROGuildMember> mGuildAllMems = new List<WELTATROGuildMember>();

    /// <summary>
    /// Guids already placed in the name list, so a guild member who is also a listed friend appears
    /// only once.
    /// </summary>
    private List<long> m_guidList = new List<long>();
     
    #region 初始化相关

    //显示的选择类型
    private enum SelectType
    {
        /// <summary>
        /// Nothing picked; OnClickSendBtn treats every value other than Friend, this one included,
        /// as the guild-member path.
        /// </summary>
        Invaild = -1,
        Friend, //显示好友列表
        GuildMemeber //显示公会成员
    }

    private SelectType m_selectType = SelectType.Invaild;

    public override void Awake()
    {

        // The roots are created only when unassigned, so the same nodes are kept for the panel's
        // lifetime.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }

        InitInspector();

        // OnEnable is called directly so the events are registered and the send state is set up as
        // soon as the panel is created.
        OnEnable();
        UpdateSendCardCount();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    private void InitInspector()
    {
        // Every index below is a fixed position in the panel's attribute list; changing the
        // prefab's list order breaks these bindings.
        AttributeList lPanelAttrList = GetAttrList();

        List<GameObject> resList = lPanelAttrList.m_lstGameObj;

        m_Grid = resList[0].GetComponent<UIGrid>();

        m_NameScroll = resList[1];

        m_Target = resList[2];

        m_ContentLabel = resList[4].GetComponent<UILabel>();

        m_ContentInput = resList[5].GetComponent<UIInput>();

        m_RewardScrollView = resList[6].GetComponent<UIScrollView>();

        m_RewardGrid = resList[7].GetComponent<UIGrid>();

        m_RewardPref = resList[8];

        m_CardCountLabel = resList[9].GetComponent<UILabel>();

        m_btnRedPoint = resList[10];

        m_getRewardEffect2 = resList[11];
        m_getRewardEffect3 = resList[12];
        m_sendBtnEffect = resList[13];
        m_HasGot2 = resList[14];
        m_HasGot3 = resList[15];



        m_CountDownLabel = lPanelAttrList.m_lstLabel[0];

        m_ReceiverName = lPanelAttrList.m_lstLabel[1];

        m_GetRewardLabel1 = lPanelAttrList.m_lstLabel[2];

        m_GetRewardLabel2 = lPanelAttrList.m_lstLabel[3];

        m_GetRewardLabel3 = lPanelAttrList.m_lstLabel[4];


        // Buttons 0 and 1 both toggle the name list.
        lPanelAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickNameBtn));

        lPanelAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickNameBtn));

        lPanelAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickClose));

        lPanelAttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickSendBtn));

        lPanelAttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickGetReward2));

        lPanelAttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickGetReward3));

        lPanelAttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickTips));
    }
    #endregion


    public override void Update()
    {
        // Once m_bEnd is set the countdown is no longer touched.
        if (m_bEnd == false)
        {
            UpdateEndTime();
        }
    }

    /// <summary>
    /// 打开UI
    /// </summary>
    public override void OnEnable()
    {
        // The panel event resets the pick and both counts, while the reward event refreshes only
        // the milestone labels and marks.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGreetingCardPanel, UpdateGreetingCardPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGreetingCardGetReward, UpdateSendCardCount);

        InitSendCardPanel();
    }

    /// <summary>
    /// 关闭UI
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGreetingCardPanel, UpdateGreetingCardPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGreetingCardGetReward, UpdateSendCardCount);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// 判断当前活动是否结束
    /// </summary>
    /// <returns></returns>
    private bool IsActivityEnd()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.GreetingCardEndTime;

        DateTime systime = ServerTimeHelper.GetCurDateTime();

        // Equal times count as ended, matching the strict greater-than test in UpdateEndTime.
        if (endTime <= systime)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 更新倒计时
    /// </summary>
    private void UpdateEndTime()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.GreetingCardEndTime;

        DateTime systime = ServerTimeHelper.GetCurDateTime();

        if (endTime > systime)
        {
            m_bEnd = false;

            TimeSpan ts = endTime - systime;

            // Seconds are never shown, but comparing them throttles the rebuild to once per
            // second.
            if (m_lastSecond != ts.Seconds)
            {
                StringBuilder countDownSb = MyStrBuilder.Get();

                // Only the two largest non-zero units are shown: 1 day 2 h 30 min gives Days=1,
                // Hours=2, so "1"+Day+"2"+Hour; 45 min 10 s gives only "45"+Minute.
                if (ts.Days != 0)
                {
                    countDownSb.Append(ts.Days);

                    countDownSb.Append(Utils.Day);

                    countDownSb.Append(ts.Hours);

                    countDownSb.Append(Utils.Hour);
                }
                else if (ts.Hours != 0)
                {
                    countDownSb.Append(ts.Hours);

                    countDownSb.Append(Utils.Hour);

                    countDownSb.Append(ts.Minutes);

                    countDownSb.Append(Utils.Minute);
                }
                else
                {
                    countDownSb.Append(ts.Minutes);

                    countDownSb.Append(Utils.Minute);
                }

                string str = countDownSb.ToString();

                // The builder comes from a pool and is returned right after its text is copied
                // out.
                MyStrBuilder.Recycle(countDownSb);

                m_CountDownLabel.text = str;

                m_lastSecond = ts.Seconds;
            }
        }
        else if (m_bEnd == false)
        {
            // Reached once only: the ended text is set and the flag stops later Update calls.
            m_bEnd = true;

            m_CountDownLabel.text = StrDictionary.GetClientDictionaryString(30007025);
        }
    }

    /// <summary>
    /// 刷新昵称列表
    /// </summary>
    private void RefreshNameview()
    {
        // Friends are listed first, then guild members, so the guid list must be cleared before
        // either pass.
        m_guidList.Clear();

        List<long> curFriends = GameManager.gameManager.FriendManager.FriendGroup[0]; //friend

        //清空原来物体
        NGUITools.HideChildren(m_Grid, itemRoot01);

        int count = curFriends.Count;

        for (int i = 0; i < count; ++i)
        {
            // A friend key with no FriendDict entry, or an offline friend, gets no row.
            if (GameManager.gameManager.FriendManager.FriendDict.ContainsKey(curFriends[i]) == true)
            {
                FriendUnit unit = GameManager.gameManager.FriendManager.FriendDict[curFriends[i]];

                if (unit != null && unit.IsOnline == true)
                {
                    // The row name is the friend key as a string; OnClickFriendTag parses it back
                    // with long.Parse.
                    InitNameView(curFriends[i].ToString(), unit.Name);

                    m_guidList.Add(unit.Guid);
                }
            }
        }

        mGuildAllMems.Clear();

        if (GameManager.gameManager.GuildManager.m_GuildContainerForMem != null)
        {
            mGuildAllMems.AddRange(GameManager.gameManager.GuildManager.m_GuildContainerForMem.GuildMembers);

            for (int i = 0; i < mGuildAllMems.Count; i++)
            {
                // A guild member gets a row only if online, not the main player, and not already
                // listed as a friend.
                if (mGuildAllMems[i].IsOnline && mGuildAllMems[i].CharGuid != Singleton<ObjManager>.Instance.MainPlayer.GUID && !m_guidList.Contains(mGuildAllMems[i].CharGuid))
                {
                    // The index i is into the full mGuildAllMems list, so skipped members leave
                    // gaps in the indices but the lookup still points at the right entry.
                    InitGuildNameView(mGuildAllMems[i], i);
                    m_guidList.Add(mGuildAllMems[i].CharGuid);
                }
            }
        }


        // Rows were hidden and reactivated above, so the grid must be laid out again.
        m_Grid.Reposition();
    }

    /// <summary>
    /// 初始化昵称列表单个节点
    /// </summary>
    /// <param name="objname"></param>
    /// <param name="playerName"></param>
    private void InitNameView(string objname, string playerName)
    {
        GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Target);

        obj.name = objname;

        obj.SetActive(true);

        UILabel lable = obj.GetComponent<UILabel>();

        lable.text = playerName;

        UIEventListener.Get(obj).onClick = OnClickFriendTag;
    }

    private void InitGuildNameView(WELTATROGuildMember item, int index)
    {
        GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Target);

        // Unlike friend rows, the name is a list index; a later refresh that reorders
        // mGuildAllMems changes which member it means.
        obj.name = index.ToString();

        obj.SetActive(true);

        UILabel lable = obj.GetComponent<UILabel>();

        lable.text = item.CharName;

        UIEventListener.Get(obj).onClick = OnClickGuildMemberTag;
    }

    /// <summary>
    /// Full reset used on enable: clears the pick, chooses a fresh message, rebuilds the reward
    /// icons and asks the server for guild members.
    /// </summary>
    private void InitSendCardPanel()             
    {
        m_selectType = SelectType.Invaild;

        m_friendIndex = -1;

        m_guildMemberIndex = -1;

        m_ReceiverId = -1;

        m_ReceiverName.text = StrDictionary.GetClientDictionaryString(30007005);

        m_NameScroll.SetActive(false);

        // The random offset selects one of consecutive dictionary ids starting at 30007001.
        int num = RandomHelper.Instance.Range(0, 3);

        m_ContentLabel.text = StrDictionary.GetClientDictionaryString(30007001 + num);

        if (m_ContentInput != null)
        {
            // The input is seeded with the label's processed text, so the player edits the chosen
            // message rather than an empty box.
            m_ContentInput.value = m_ContentLabel.processedText;
        }
        
        InitRewardShow();

        UpdateCardCount();

        //勾选公会成员检查范围
        GameManager.gameManager.GuildManager.OpenMark = true;

        //客户端发送获取公会成员信息
        CG_GetAllGuildMembersData vMsg = new CG_GetAllGuildMembersData();
        vMsg.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Lighter reset than InitSendCardPanel: clears the pick and refreshes counts but keeps the
    /// message text and reward icons and sends no request.
    /// </summary>
    private void UpdateGreetingCardPanel()
    {
        m_selectType = SelectType.Invaild;

        m_friendIndex = -1;

        m_guildMemberIndex = -1;

        m_ReceiverId = -1;

        m_ReceiverName.text = StrDictionary.GetClientDictionaryString(30007005);

        m_NameScroll.SetActive(false);


        UpdateCardCount();

        UpdateSendCardCount();
    }

    /// <summary>
    /// 更新拥有卡片数量
    /// </summary>
    private void UpdateCardCount()
    {
        // The count is drawn white when zero and green otherwise; the red point and send-button
        // effect show only while at least one card is owned.
        string colorString = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GreetingCardCount) == 0 ? "[FFFFFF]" : "[34BA45]";         
        UIManager.SetLabel(m_CardCountLabel,  ChatTool.SetTextColor(colorString,GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GreetingCardCount).ToString()));

        m_btnRedPoint.SetActive( (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GreetingCardCount) > 0));
        m_sendBtnEffect.SetActive( (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GreetingCardCount) > 0));
    }

    /// <summary>
    /// 更新发送卡片领取
    /// </summary>
    private void UpdateSendCardCount()
    {
        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailySendGreetingCardCount);
        // The shown count is clamped to each target, so with 4 cards sent the labels get the
        // arguments (3, 3) and (4, 5).
        m_GetRewardLabel2.text = StrDictionary.GetClientDictionaryString(30007046, (count > 3 ? 3 : count), 3);
        m_GetRewardLabel3.text = StrDictionary.GetClientDictionaryString(30007046, (count > 5 ? 5 : count), 5);
        
        // The glow shows only when the target is reached and that reward's flag is not yet set;
        // the got mark follows the flag alone.
        m_getRewardEffect2.SetActive( count >= 3 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_2));
        m_getRewardEffect3.SetActive( count >= 5 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_3));
        
        m_HasGot2.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_2));
        m_HasGot3.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_3));
    }

    /// <summary>
    /// 初始化奖励显示
    /// </summary>
    private void InitRewardShow()
    {
        NGUITools.HideChildren(m_RewardGrid, itemRoot02);
        // All rewards come from table row 1; ItemList and ItemCountList are read at the same
        // index, so they must have equal length.
        Tab_GreetingCardReward tb_card = DataInstance<Tab_GreetingCardReward>.Instance.GetDataById(1);
        if (tb_card == null)
        {
            return;
        }
        for (int i = 0; i < tb_card.ItemList.Count; i++)
        {
            int starCount = 0;
            // Star count falls back to 0 for items with no equip-attribute row.
            Tab_EquipAttr eq_attr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(tb_card.ItemList[i]);
            if (eq_attr != null)
            {
                starCount = eq_attr.StarCount;
            }

            CItem item = new CItem();
            item.ItemId = tb_card.ItemList[i];
            item.StartCount = starCount;
            item.ItemCount = tb_card.ItemCountList[i];

            Tab_CommonItem commonCfg = DataInstance<Tab_CommonItem>.Instance.GetDataById(tb_card.ItemList[i]);
            // Items with no common-item row are skipped, so the grid can hold fewer icons than
            // ItemList has entries.
            if (commonCfg != null)
            {
                GameObject go = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot02, m_RewardPref);
                UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(go, true, null);
                uiItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(7601));
                uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        Tab_ClientConfig yearConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(12000);
        Tab_ClientConfig monthConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(12001);
        Tab_ClientConfig dayConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(12002);
        DateTime systime = ServerTimeHelper.GetCurDateTime();

        // The special item is added only when the server date's year, month and day equal the
        // Param of config rows 12000, 12001 and 12002.
        if (systime.Year == yearConfig.Param &&
            systime.Month == monthConfig.Param &&
            systime.Day == dayConfig.Param)
        {
            int starCount = 0;
            Tab_EquipAttr eq_attr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(tb_card.SpecialItem);
            if (eq_attr != null)
            {
                starCount = eq_attr.StarCount;
            }

            CItem item = new CItem();
            item.ItemId = tb_card.SpecialItem;
            item.StartCount = starCount;
            item.ItemCount = tb_card.SpecialCount;

            Tab_CommonItem commonCfg = DataInstance<Tab_CommonItem>.Instance.GetDataById(tb_card.SpecialItem);
            if (commonCfg != null)
            {
                GameObject go = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot02, m_RewardPref);
                UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(go, true, null);
                uiItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(7601));
                uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        m_RewardGrid.Reposition();

        // The scroll view is reset after layout so the first icon is in view.
        m_RewardScrollView.ResetPosition();
    }

    #region 业务方法
    /// <summary>
    /// 点击到好友
    /// </summary>
    /// <param name="go"></param>
    public void OnClickFriendTag(GameObject go)
    {             
        // A key that has since been removed gives null, so the click is ignored.
        FriendUnit friend = GameManager.gameManager.FriendManager.FriendDict.ContainsKey(long.Parse(go.name)) ? GameManager.gameManager.FriendManager.FriendDict[long.Parse(go.name)] : null;

        if (friend == null)
        {
            return;
        }

        // Stored only after the lookup succeeded, so a stale row click leaves the earlier pick in
        // place.
        m_friendIndex = long.Parse(go.name);

        m_ReceiverId = friend.Guid;

        m_ReceiverName.text = friend.Name;

        m_selectType = SelectType.Friend;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_NameScroll.SetActive(false);
    }


    public void OnClickGuildMemberTag(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The index is stored before the bounds check; if it is out of range the receiver and name
        // stay unchanged, though the sound still plays.
        m_guildMemberIndex = int.Parse(go.name);

        if (mGuildAllMems.Count > m_guildMemberIndex)
        {
            m_ReceiverId = mGuildAllMems[m_guildMemberIndex].CharGuid;

            m_ReceiverName.text = mGuildAllMems[m_guildMemberIndex].CharName;

            m_selectType = SelectType.GuildMemeber;

            m_NameScroll.SetActive(false);
        }
    }

    /// <summary>
    /// 点击到名字列表按钮
    /// </summary>
    public void OnClickNameBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The list is rebuilt on every click, including the click that hides it.
        RefreshNameview();

        // The same button both opens and closes the list.
        m_NameScroll.SetActive(!m_NameScroll.activeSelf);

    }

    /// <summary>
    /// 点击到发送
    /// </summary>
    public void OnClickSendBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //判断活动是否结束
        if (IsActivityEnd() == true)
        {
            MessageTipManager.ShowTips(30007004);

            return;
        }

        if (m_ReceiverId < 0)
        {
            MessageTipManager.ShowTips(30007005);

            return;
        }

        // Read now but tested only after the receiver checks.
        int num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GreetingCardCount);

        if (m_selectType == SelectType.Friend)
        {
            // Looked up by the stored key rather than the guid, because FriendDict is keyed that
            // way.
            FriendUnit friend = GameManager.gameManager.FriendManager.FriendDict.ContainsKey(m_friendIndex) ? GameManager.gameManager.FriendManager.FriendDict[m_friendIndex] : null;

            if (friend == null)
            {
                MessageTipManager.ShowTips(30007007);

                return;
            }

            if (friend.IsOnline == false)
            {
                MessageTipManager.ShowTips(30007008);

                return;
            }
        }
        else
        {
            // The member is found again by guid in the current snapshot; if absent, the member is
            // reported as missing.
            m_guildMemberIndex = mGuildAllMems.FindIndex(m => m.CharGuid == m_ReceiverId);
            if (m_guildMemberIndex >= 0)
            {
                if (mGuildAllMems[m_guildMemberIndex].IsOnline == false)
                {
                    MessageTipManager.ShowTips(30007009);

                    return;
                }
            }
            else
            {
                MessageTipManager.ShowTips(30007010);
                return;
            }
        }


        // Zero or negative card counts block sending.
        if (num <= 0)
        {
            MessageTipManager.ShowTips(30007012);

            return;
        }

        CG_SendGreetingCard msg = new CG_SendGreetingCard();

        msg.ReceiverGuid = m_ReceiverId;

        // The message is passed through the private-channel shield filter before it leaves the
        // client.
        msg.Content = ChatTool.CheckShieldString(m_ContentInput.value, null, EChannalType.PRIVATE, false);

        NetworkSystem.Instance.SendMessage(msg);

        // The pick is cleared so another send needs a new choice, while the name label keeps
        // showing the last receiver until a panel refresh.
        m_ReceiverId = -1;
    }

    /// <summary>
    /// 点击到关闭选名
    /// </summary>
    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_NameScroll.SetActive(false);
    }

    //当日发送的第一张卡片奖励
    private void OnClickGetReward1()
    {
        //需要判断今天发送的卡片
        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailySendGreetingCardCount);

        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_1))
        {
            //已领取
            MessageTipManager.ShowTips(30007045);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            return;
        }

        if (count < 1)
        {
            MessageTipManager.ShowTips(30007044);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            return;
        }

        SendMsg(1);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22000);     
    }

    private void OnClickGetReward2()
    {
        //需要判断今天发送的卡片

        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailySendGreetingCardCount);

        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_2))
        {
            //已领取
            MessageTipManager.ShowTips(30007045);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            return;
        }

        // Needs 3 sends today; with 4 sent this reward is requested while OnClickGetReward3 shows
        // the not-enough tip.
        if (count < 3)
        {
            MessageTipManager.ShowTips(30007044);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            return;
        }

        SendMsg(2);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22000);       
    }

    private void OnClickGetReward3()
    {
        //需要判断今天发送的卡片
        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailySendGreetingCardCount);

        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_3))
        {
            //已领取
            MessageTipManager.ShowTips(30007045);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            return;
        }

        // Needs 5 sends today and claims reward type 3.
        if (count < 5)
        {
            MessageTipManager.ShowTips(30007044);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            return;
        }

        SendMsg(3);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22000);
    }

    /// <summary>
    /// Type 1 to 3 names the milestone; the panel does not change the flags itself and relies on
    /// the registered refresh events afterwards.
    /// </summary>
    void SendMsg(int type)
    {
        CG_GetGreetingCardReward msg = new CG_GetGreetingCardReward();

        msg.type = type;

        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 点击到贺卡说明按钮
    /// </summary>
    private void OnClickTips()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        string titleContent = StrDictionary.GetClientDictionaryString(30007018);
        // Literal backslash-n pairs in the dictionary text are turned into real line breaks before
        // display.
        string str = StrDictionary.GetClientDictionaryString(30007019).Replace("\\n", "\n");

        HelpTipsUI.OpenWaitBox(str, titleContent);
    }
    #endregion
}
