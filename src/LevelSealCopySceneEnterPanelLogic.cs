/*
 * Fills and drives a panel for entering a copy scene tied to the world seal level. Awake binds
 * widgets, fills the panel once for activity 1014 through InitEnterPanel, and starts a countdown
 * to the server's seal end that Update refreshes every half second. InitEnterPanel first lets
 * InitEnterPanel2 write the activity-wide texts and rewards. It then picks one of two options for
 * the seal level, overwrites the count label with that scene's own limits and sets the entry
 * button's label and cost. The option buttons switch the shown option through UpdateScene, and the
 * entry button runs scene, level, CD, entry and money checks before asking the server to enter.
 */
using Games.Item;
using Garrevex;
using System;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class LevelSealCopySceneEnterPanelLogic : ComponentBase
{
    /// <summary>
    /// Set only by Btn3OnClick from the entries left in the current cycle; InitEnterPanel resets it
    /// to false on every fill.
    /// </summary>
    private bool m_bIsEnougth = false;
    private bool m_bCanJoin = false;
    /// <summary>
    /// Cost shown on the entry button and compared with the player's bound and unbound yuanbao in
    /// Btn3OnClick. It starts at 0 and is only assigned in InitEnterPanel's cost branch, so while
    /// the cost is hidden it keeps its last value.
    /// </summary>
    private int m_cost;
    /// <summary>
    /// WorldSealLevel * 100 plus 1 or 2; e.g. seal level 3 gives 301 or 302.
    /// </summary>
    private int m_LevelSealCSId = 0;
    /// <summary>
    /// Time.time after which Update refreshes the countdown again; InitBind sets it to -1 so the
    /// first Update refreshes at once.
    /// </summary>
    private float m_FixedTime;
    private int BitNum;

    /// <summary>
    /// Countdown target, read from the server config's seal end at the end of InitEnterPanel. Until
    /// then it holds default(DateTime), which makes the difference negative, so UpdateTime writes
    /// nothing.
    /// </summary>
    private DateTime m_OldTime;
    private DateTime m_NowTime;
    private TimeSpan m_SealTime;

    private UILabel m_time;
    private UILabel m_CopySceneName;
    private UILabel m_TimeLimit;
    private UILabel m_CountLimit;
    private UILabel m_TypeLimit;
    private UILabel m_LevelLimit;
    private UILabel m_CopySceneDesc;
    private UIGrid m_Grid1;
    private UIGrid m_Grid2;
    private UIGrid m_CopySceneGrid;
    private UIScrollView m_CopySceneScrollView;
    private GameObject m_CopySceneGiftItemObj;
    private GameObject m_BuyAddBtn;
    private GameObject m_Btn3;
    private GameObject m_Title;

    private AttributeList m_attrlist;

    private UIItemCtrl m_MenPiaoCtrl;

    //创建秘境池塘要用的
    Tab_LevelSealCopyScene LevelSealCS;

    private Tab_ActivityBase m_Data;
    /// <summary>
    /// InitEnterPanel2 loads this from the activity, then InitEnterPanel replaces it with the scene
    /// of the seal option. Btn3OnClick and the team helpers read the replacement, while
    /// GetAddJoninCount, called inside InitEnterPanel2, reads the activity's scene.
    /// </summary>
    private Tab_CopySceneLimit m_CopySceneData;

    public override void Awake()
    {
        BitNum = Utils.GetBitNumOfItemShowTypeList((int)eShowType.SealCopySceneGiftPackage);
        InitBind();
        // Filling the panel first lets UpdateTime compute the countdown from the m_OldTime that
        // InitEnterPanel sets at its end.
        OnEnable();
        UpdateTime();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void OnEnable()
    {
        Tab_ActivityBase data1 = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1014);
        if (data1 == null)
        {
            return;
        }
        InitEnterPanel(data1, false, false);
    }

    public override void OnDestroy()
    {
    }

    public override void Update()
    {
        if (Time.time > m_FixedTime)
        {
            UpdateTime();
            // The countdown shows whole seconds, so refreshing at most every half second is enough
            // to keep it current.
            m_FixedTime = Time.time + 0.5f;
        }
    }

    private void InitBind()
    {
        // Widgets are taken by fixed position in the attribute list, so the prefab's list order
        // must match these indices.
        m_attrlist = GetAttrList();
        m_CopySceneName = m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
        m_TimeLimit = m_attrlist.m_lstGameObj[1].GetComponent<UILabel>();
        m_CountLimit = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();
        m_TypeLimit = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
        m_LevelLimit = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
        m_CopySceneDesc = m_attrlist.m_lstGameObj[6].GetComponent<UILabel>();

        m_MenPiaoCtrl = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[7]);

        m_CopySceneScrollView = m_attrlist.m_lstGameObj[11].GetComponent<UIScrollView>();
        m_CopySceneGrid = m_attrlist.m_lstGameObj[12].GetComponent<UIGrid>();
        m_CopySceneGiftItemObj = m_attrlist.m_lstGameObj[13];
        
        m_Btn3 = m_attrlist.m_lstGameObj[19];
        
        // Buttons 1 and 2 share OnSceneBtnClick, which tells them apart by their GameObject name.
        UIEventListener.Get(m_attrlist.m_lstUIButton[1].gameObject).onClick = OnSceneBtnClick;
        UIEventListener.Get(m_attrlist.m_lstUIButton[2].gameObject).onClick = OnSceneBtnClick;
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnHelpBtnClick));
        m_attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(Btn3OnClick));

        // These widgets are found by path, so renaming them in the prefab makes Find return null
        // and the GetComponent call throw.
        m_time = transform.Find("Tips/Time/Time").GetComponent<UILabel>();
        m_Grid1 = transform.Find("Item/1").GetComponent<UIGrid>();
        m_Grid2 = transform.Find("Item/2").GetComponent<UIGrid>();
        m_FixedTime = -1f;
    }
    //外部调用的
    public void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount = false, bool bIsNeedMenPiao = false)
    {
        // InitEnterPanel2 then writes the activity-wide texts, and this method overwrites the
        // count label below unless it returns early.
        m_bIsEnougth = false;
        m_bCanJoin = false;
        InitEnterPanel2(vData, bIsCanBuyCount, bIsNeedMenPiao);

        // Seal reward icons are hidden here and shown again only by UpdateScene, so they stay
        // hidden when an early return below is taken.
        NGUITools.SetActiveChildren(m_Grid1.gameObject, false);
        NGUITools.SetActiveChildren(m_Grid2.gameObject, false);

        // Option 1 of the current seal level; e.g. seal level 3 gives 301.
        m_LevelSealCSId = GameManager.gameManager.PlayerDataPool.WorldSealLevel *100 + 1;
        
        m_Btn3.SetActive(true);

        LevelSealCS = DataInstance<Tab_LevelSealCopyScene>.Instance.GetDataById(m_LevelSealCSId);
        if (null == LevelSealCS)
        {
            return;
        }
       
        //检测当前本，和当前可购买次数
        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(LevelSealCS.CopySceneId);
        if (null == m_CopySceneData)
        {
            return;
        }

        Tab_LevelSealBase levelSealBase = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);
        if (levelSealBase == null)
        {
            return;
        }
        int level = levelSealBase.LevelLimit;

        // Players below the seal's level limit start on option 2 (id + 1), others on option 1;
        // UpdateScene moves the highlight to match.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < level)
        {
            UpdateScene(m_LevelSealCSId + 1);
        }
        else
        {
            UpdateScene(m_LevelSealCSId);
        }

        transform.Find("SealInfo/chuanshuo/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16516, Utils.GetLvlString(level));
        StringBuilder levelRangeStrBuilder = MyStrBuilder.Get();
        // The second label shows a range from fifty levels below the limit up to one below it;
        // e.g. a limit of 100 gives the 16516 text for 50 followed by -99.
        levelRangeStrBuilder.Append(StrDictionary.GetClientDictionaryString(16516, Utils.GetLvlString(level- 50)));
        levelRangeStrBuilder.Append("-");
        levelRangeStrBuilder.Append(Utils.GetLvlString(level- 1));
        string levelRangeStr = levelRangeStrBuilder.ToString();
        MyStrBuilder.Recycle(levelRangeStrBuilder);
        transform.Find("SealInfo/shishi/Label").GetComponent<UILabel>().text = levelRangeStr;


        int CopySceneMdId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        // The mission value holds a cycle stamp in its hundreds and the entries used in that cycle
        // in its last two digits; e.g. 1902 is stamp 19 with 2 used.
        int CopySceneTimes = CopySceneMdId / 100;
        

        int day = TimeCheckHelp.CheckRefreshTime(CopySceneTimes, ERefreshType.DailyAtFive);
        // The button below counts the same way: a stored cycle other than today's has used none.
        int usedTimes = CopySceneTimes == day ? CopySceneMdId % 100 : 0;
        //刚进秘境   只显示三次限制
        if (CopySceneTimes != day)
        {
            // A stamp from another cycle shows every entry free, e.g. 3/3; the same cycle shows
            // AttendTimes minus the used count, e.g. 3 - 2 gives 1/3.
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append(m_CopySceneData.AttendTimes);
            stringBuilder.Append("/");
            stringBuilder.Append(m_CopySceneData.AttendTimes);
            string tipStr = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            m_CountLimit.text = tipStr;
        }
        else
        {
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append(m_CopySceneData.AttendTimes - CopySceneMdId%100);
            stringBuilder.Append("/");
            stringBuilder.Append(m_CopySceneData.AttendTimes);
            string tipStr = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            m_CountLimit.text = tipStr;
        }

        Transform arrow = m_Btn3.transform.GetChild(0);

        // Three entries left shows the free label with the cost hidden and the label centred; the
        // comparison is with 3, not with AttendTimes.
        if (m_CopySceneData.AttendTimes - usedTimes == 3)
        {
            arrow.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16536);
            m_Btn3.transform.Find("Cost").localScale = Vector3.zero;
            arrow.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            arrow.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16537);
            m_Btn3.transform.Find("Cost").localScale = Vector3.one;
            // Cost is read from the option 1 row, indexed by the last two digits of the mission
            // value, so a value ending in 01 costs CostValueList[1]. The label is raised by 8 to
            // sit above the cost.
            m_cost = DataInstance<Tab_LevelSealCopyScene>.Instance.GetDataById(m_LevelSealCSId).CostValueList[CopySceneMdId % 100];
            m_Btn3.transform.Find("Cost/Label").GetComponent<UILabel>().text = m_cost.ToString();
            arrow.localPosition = new Vector3(0, 8, 0);
        }


        // This runs after the cost branch and overrides its label, colour and cost visibility once
        // all AttendTimes entries of the current cycle (or more) have been used.
        if (usedTimes >= m_CopySceneData.AttendTimes)
        {
            arrow.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16538);
            m_CountLimit.GetComponent<UILabel>().color = Utils.GetColorByString("F93F4C");
            m_Btn3.transform.Find("Cost").localScale = Vector3.zero;
            arrow.localPosition = new Vector3(0, 0, 0);
        }

        // Read last, so UpdateTime counts down to the seal end; the early returns above leave the
        // previous target in place.
        m_OldTime = GameManager.gameManager.ServerCfg.SealEnd;
    }

    //内部调用的
    public void InitEnterPanel2(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        m_Data = vData;

        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vData.CopySceneID);

        if (bIsNeedMenPiao)
        {
            m_MenPiaoCtrl.gameObject.SetActive(true);
        }
        else
        {
            m_MenPiaoCtrl.gameObject.SetActive(false);
        }

        m_TimeLimit.text = m_Data.TimeDesc;
        int CopySceneMdId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        // The BuyAttendTimesMDID value uses the same stamp-and-count layout. In most branches
        // below, its count joins the total only when its stamp is the current cycle.
        int BuyCopySceneMdId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        /////刷新进入次数，检测道具额外增加进入次数
        int CopySceneTimes = CopySceneMdId / 100;

        int day = TimeCheckHelp.CheckRefreshTime(CopySceneTimes, ERefreshType.DailyAtFive);
        // GetAddJoninCount reads the m_CopySceneData just assigned from the activity.
        int addCount = GetAddJoninCount();
        int cycle = CopySceneMdId / 100;

       
        if (cycle != day)
        {
            if (cycle > day)
            {
                // A stamp later than the current cycle counts as used the value minus day*100;
                // e.g. 2003 with day 19 gives 103. With Rounds 2, addCount 1 and 1 from the second
                // value, the total is 4, and 4 - 103 clamps to 0, shown as 0/4. In this branch the
                // second value's count is added whatever its stamp.
                cycle = CopySceneMdId - day * 100;
                int totalCount = vData.Rounds + addCount + BuyCopySceneMdId % 100;
                int count = totalCount - cycle;
                count = count >= 0 ? count : 0;
                StringBuilder stringBuilder = MyStrBuilder.Get();
                stringBuilder.Append(count);
                stringBuilder.Append("/");
                stringBuilder.Append(totalCount);
                string tipStr = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);
                m_CountLimit.text = tipStr;
            }
            else if (BuyCopySceneMdId / 100 != day)
            {
                // An older stamp with no current second value means nothing is used, so the label
                // shows total over total; e.g. Rounds 2 plus addCount 1 shows 3/3.
                StringBuilder stringBuilder = MyStrBuilder.Get();
                stringBuilder.Append(vData.Rounds + addCount);
                stringBuilder.Append("/");
                stringBuilder.Append(vData.Rounds + addCount);
                string tipStr = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);
                m_CountLimit.text = tipStr;
            }
            else
            {
                // An older stamp with a current second value adds its count to both sides; e.g. 2
                // + 1 + 1 shows 4/4.
                StringBuilder stringBuilder = MyStrBuilder.Get();
                stringBuilder.Append(vData.Rounds + addCount + BuyCopySceneMdId % 100);
                stringBuilder.Append("/");
                stringBuilder.Append(vData.Rounds + BuyCopySceneMdId % 100 + addCount);
                string tipStr = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);
                m_CountLimit.text = tipStr;
            }
        }
        else
        {
            // Same cycle: remaining is the total minus the used count, clamped at 0; e.g. Rounds
            // 2, addCount 1, 1 from a current second value and 3 used shows 1/4.
            if (BuyCopySceneMdId / 100 != day)
            {
                int residue = vData.Rounds + addCount - CopySceneMdId % 100;
                if (residue < 0)
                {
                    residue = 0;
                }
                StringBuilder stringBuilder = MyStrBuilder.Get();
                stringBuilder.Append(residue);
                stringBuilder.Append("/");
                stringBuilder.Append(vData.Rounds + addCount);
                string tipStr = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);
                m_CountLimit.text = tipStr;
            }
            else
            {
                int residue = vData.Rounds + addCount + BuyCopySceneMdId % 100 - CopySceneMdId % 100;
                if (residue < 0)
                {
                    residue = 0;
                }
                StringBuilder stringBuilder = MyStrBuilder.Get();
                stringBuilder.Append(residue);
                stringBuilder.Append("/");
                stringBuilder.Append(vData.Rounds + BuyCopySceneMdId % 100 + addCount);
                string tipStr = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);
                m_CountLimit.text = tipStr;
            }

        }

        m_CopySceneName.text = m_CopySceneData.Name;
        m_TypeLimit.text = m_Data.ActivityTxtType;

        int type = vData.JoinLimitType;

        // Only types 0 and 2 set the requirement label; any other type leaves the text and colour
        // from the previous fill.
        switch (type)
        {
            case 0://等级
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level < vData.JoinLimit)
                {
                    m_LevelLimit.color = Utils.GetColorByString("ff0a0a");
                }
                else
                {
                    m_LevelLimit.color = Utils.GetColorByString("2983FF");
                }
                m_LevelLimit.text = vData.JoinLimit.ToString() + StrDictionary.GetClientDictionaryString(1671003);
                break;
            case 2://转职
                // The job requirement compares only the last digit of ChangeJobId; e.g. 1023
                // counts as 3.
                if ((GameManager.gameManager.PlayerDataPool.ChangeJobId % 10) < vData.JoinLimit)
                {
                    m_LevelLimit.color = Utils.GetColorByString("ff0a0a");
                }
                else
                {
                    m_LevelLimit.color = Utils.GetColorByString("2983FF");
                }
                m_LevelLimit.text = vData.JoinLimit.ToString() + StrDictionary.GetClientDictionaryString(1671004);
                break;
        }
        
        // Strips every bracketed run that contains no brackets, such as NGUI colour tags, so
        // [ff0000]Boss[-] becomes Boss.
        Regex r = new Regex(@"\[[^\[\]]+\]", RegexOptions.IgnoreCase);
        m_CopySceneDesc.text = r.Replace(StrDictionary.GetClientDictionaryString(m_Data.IntroduceId), "");

        // rewardCount advances only for ids other than -1, so skipped entries leave no gap and
        // GetOrCreateGo is asked for consecutive children.
        int rewardCount = 0;
        for(int i = 0;i < vData.RewardIDList.Count;i++)
        {
            if (vData.RewardIDList[i] != -1)
            {
                GameObject temp = GetOrCreateGo(rewardCount, m_CopySceneGrid.transform, m_CopySceneGiftItemObj);
                rewardCount++;
                UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(temp);
                Games.Item.CItem itemI = new Games.Item.CItem();
                itemI.ItemId = vData.RewardIDList[i];
                item.ChangeItem(itemI);
                item.m_TmpTime = null;//不显示时效
                item.m_ShowGetPath = false;
                item.m_ItemName.gameObject.SetActive(false);
                item.SetBtnOnClickNoneBtn();
                item.m_ItemName.gameObject.SetActive(false);
                item.m_Combat.gameObject.SetActive(false);
                item.ShowBetterEffect(false);
                item.SetQualityEffect();
            }
        }

        // Children left over from an earlier, longer reward list are hidden rather than destroyed.
        SetChildActiveFalse(rewardCount, m_CopySceneGrid.transform);

        m_CopySceneGrid.Reposition();

        m_CopySceneScrollView.ResetPosition();
    }

    private void UpdateTime()
    {
        //UTC时间还是本地化时间和服务器一致
        m_NowTime = ServerTimeHelper.GetCurDateTime();
        // A positive span passes days, hours, minutes and seconds to string 16539; e.g. 1 day
        // 2:03:04 left passes 1, 2, 3, 4. At or after the end, the label keeps its last text.
        m_SealTime = m_OldTime - m_NowTime;

        //总体时间
        if (m_SealTime.Ticks > 0)
        {
            m_time.text = StrDictionary.GetClientDictionaryString(16539, m_SealTime.Days, m_SealTime.Hours, m_SealTime.Minutes, m_SealTime.Seconds);
        }
    }

    #region 按钮相应


    /// <summary>
    /// The entries used in the current daily cycle (refresh at five). The mission value is the
    /// cycle's stamp times 100 plus the entries used in it; another cycle's value has used none.
    /// </summary>
    public static int UsedTimesToday(int missionValue)
    {
        int stamp = missionValue / 100;
        // E.g. 1902 gives 2 when CheckRefreshTime maps stamp 19 to 19, and 0 otherwise.
        return stamp == TimeCheckHelp.CheckRefreshTime(stamp, ERefreshType.DailyAtFive) ? missionValue % 100 : 0;
    }

    public void Btn3OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Button_Ok);

        int attendMdId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        // Only a count stored in the current daily cycle uses entries; a residue of zero or below
        // blocks entry.
        int residue = m_CopySceneData.AttendTimes - UsedTimesToday(attendMdId);
        if (residue <= 0)
        {
            m_bIsEnougth = false;
        }
        else
        {
            m_bIsEnougth = true;
        }

        // The checks stop at the first failure, in this order: scene row, player level within
        // MinLvl to MaxLvl, scene allows copy scenes, not a tower or scene 101, no copy scene CD
        // (no tip), entries left, then money.
        Tab_SceneClass sceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (null == sceneClass)
        {
            return;
        }

        //等级不满足副本需求
        if (m_CopySceneData.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level
            || m_CopySceneData.MaxLvl < GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
            return;
        }

        //不符合传送要求
        if (!sceneClass.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(8562, StrDictionary.GetClientDictionaryString(16540));
            return;
        }

        //特殊场景不能传送
        if (sceneClass.Type == SceneTypeID.TOWER || sceneClass.SceneID == 101)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

        //有cd
        if (GameManager.gameManager.IsCopySceneCD(m_CopySceneData.Id))
        {
            return;
        }

        if ((null != m_CopySceneData) && !m_bIsEnougth)
        {
            MessageTipManager.ShowTips(16522);
            return;
        }

        // For non-negative balances the sum falls short only when both parts do, so entry is
        // refused only when bound plus unbound yuanbao together are below m_cost; e.g. 30 bound
        // and 40 unbound pass a cost of 60.
        if((GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_BindYuanBao) < m_cost) 
            && (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_YuanBao) < m_cost)
            && (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_BindYuanBao) + GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_YuanBao) < m_cost))
        {
            MessageTipManager.ShowTips(3103);
            UIManager.ShowUI(UIInfo.BuyYuanbaoUI);
            return;
        }
        //请求跳转
        CG_RequestGoToCopyScene petition = new CG_RequestGoToCopyScene();
        // The request uses the option currently held in LevelSealCS, which OnSceneBtnClick may
        // have changed, while the entry count above comes from m_CopySceneData.
        petition.CopySceneId = LevelSealCS.CopySceneId;
        NetworkSystem.Instance.SendMessage(petition);
    }

    public void OnSceneBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Button_Third);

        // The id is rebuilt from the seal level. A button named 0 selects option 1 and any other
        // numeric name option 2; int.Parse throws on a name that is not a number.
        m_LevelSealCSId = GameManager.gameManager.PlayerDataPool.WorldSealLevel * 100;
        if (int.Parse(go.name) == 0)
        {
            m_LevelSealCSId++;
        }
        else
        {
            m_LevelSealCSId += 2;
        }

        UpdateScene(m_LevelSealCSId);       
    }
    //更新显示的秘境信息
    public void UpdateScene(int id)
    {
        LevelSealCS = DataInstance<Tab_LevelSealCopyScene>.Instance.GetDataById(id);
        if (null == LevelSealCS)
        {
            return;
        }
        
        int grid1Count = 0;
        int grid2Count = 0;
        for (int i = 0; i < LevelSealCS.ShowItemList.Count; i++)
        {
            if (LevelSealCS.ShowItemList[i] != -1)
            {
                GameObject temp;
                
                // Positions 0 to 5 of ShowItemList fill the first grid and later positions the
                // second. A -1 is skipped but keeps its position, so it does not shift later items
                // between grids.
                if(i<6)
                {
                    temp = GetOrCreateGo(grid1Count, m_Grid1.transform, m_CopySceneGiftItemObj);
                    grid1Count++;
                }
                else
                {
                    temp = GetOrCreateGo(grid2Count, m_Grid2.transform, m_CopySceneGiftItemObj);
                    grid2Count++;
                }

                temp.SetActive(true);

                Games.Item.CItem itemI = new Games.Item.CItem();
                itemI.ItemId = LevelSealCS.ShowItemList[i];
                UIItemCtrl itemIcon = CheckAndAddComp<UIItemCtrl>(temp, true);
                temp.GetComponent<UIButton>().onClick.Add(new EventDelegate(itemIcon.BtnOnClickNoneBtn));
                itemIcon.m_TmpTime = null;//不显示时效
                itemIcon.ChangeItem(itemI);
                itemIcon.m_ItemName.gameObject.SetActive(false);
                itemIcon.m_Combat.gameObject.SetActive(false);
                itemIcon.ShowBetterEffect(false);
                itemIcon.SetQualityEffect();
            }
        }

        SetChildActiveFalse(grid1Count, m_Grid1.transform);
        SetChildActiveFalse(grid2Count, m_Grid2.transform);

        m_Grid1.Reposition();
        m_Grid2.Reposition();

        // Ids ending in 1 highlight the first label and all others the second; e.g. 302 highlights
        // the second.
        if (LevelSealCS.ID % 10 == 1)
        {
            transform.Find("SealInfo/chuanshuo/select").localScale = Vector3.one;
            transform.Find("SealInfo/shishi/select").localScale = Vector3.zero;
        }
        else
        {
            transform.Find("SealInfo/chuanshuo/select").localScale = Vector3.zero;
            transform.Find("SealInfo/shishi/select").localScale = Vector3.one;
        }
       
    }
    
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Button_Third);

        UIManager.CloseUI(UIInfo.LevelSealCopySceneEnterPanel);
    }
    public void OnHelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Button_Ok);

        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(16510), StrDictionary.GetClientDictionaryString(16509));
    }
    #endregion

    public GameObject GetOrCreateGo(int nIndex, Transform parent, GameObject prefab)
    {
        GameObject go = null;
        // Reuses the child at nIndex or instantiates the prefab under parent. A new child is
        // appended at the end, so callers must request indices in order from 0, as the loops here
        // do.
        if (nIndex < parent.childCount)
        {
            go = parent.GetChild(nIndex).gameObject;
        }
        else
        {
            go = NGUITools.AddChild(parent.gameObject, prefab);
        }
        go.SetActive(true);
        return go;
    }

    public void SetChildActiveFalse(int nStartIndex, Transform parent)
    {
        // Hides rather than destroys the children from nStartIndex on, so GetOrCreateGo can reuse
        // them later.
        for (int i = nStartIndex; i < parent.childCount; ++i)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
    }

    public bool JugleGotoCopyScene()
    {
        // Repeats the scene checks of Btn3OnClick and returns the result as a bool, with a
        // different tip text for scenes that disallow copy scenes.
        Tab_SceneClass sceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (null == sceneClass)
        {
            return false;
        }
        if (!sceneClass.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(8562, StrDictionary.GetClientDictionaryString(1671005));//目标场景无法进入副本场所
            return false;
        }
        if (sceneClass.Type == SceneTypeID.TOWER || sceneClass.SceneID == 101)
        {
            MessageTipManager.ShowTips(24021);
            return false;
        }
        return true;
    }

    public void ShowTeamInfo()
    {
        UIManager.ShowUI(UIInfo.TeamInfoUI);
        UIManager.CloseUI(UIInfo.MissionInfoUI);
    }

    public void LeaveTeam()
    {
        GameManager.gameManager.TeamManager.RequestQuitTeam(Singleton<ObjManager>.Instance.MainPlayer.GUID);
    }

    public void BuildTeam()
    {
        // Uses the TeamPlatformId of the copy scene set by the last InitEnterPanel.
        GameManager.gameManager.TeamManager.RequestBuildTeam(m_CopySceneData.TeamPlatformId);
    }

    public void DoClearCD()
    {
        // Sends the clear request only when 50 bound yuanbao can be deducted; otherwise shows tip
        // 3103, the same tip Btn3OnClick uses for missing money.
        if (GameManager.gameManager.PlayerDataPool.Money.CanDelMoney(MONEYTYPE.MONEYTYPE_BindYuanBao, 50))
        {
            CG_ClearCopySceneCD_Ask petition = new CG_ClearCopySceneCD_Ask();
            petition.CopySceneId = m_CopySceneData.Id;
            NetworkSystem.Instance.SendMessage(petition);
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }

    public void JumpTeamUI(object param)
    {
        // Sets the auto-match target and a 70 to 600 level window before opening the team UI; the
        // callback passed to ShowUI fires the team update event.
        GameManager.gameManager.TeamManager.AutoMatchTargetId = m_CopySceneData.TeamPlatformId;
        GameManager.gameManager.TeamManager.MinLimit = 70;
        GameManager.gameManager.TeamManager.MaxLimit = 600;
        UIManager.ShowUI(UIInfo.TeamInfoUI, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
        });
        UIManager.CloseUI(UIInfo.MissionInfoUI);
    }

    public void LeaveTeamAndGoCopyScene(object param)
    {
        GameManager.gameManager.TeamManager.RequestQuitTeam(param);

        // For copy scene 702 the method returns right after quitting the team, leaving both panels
        // open.
        if (m_CopySceneData.Id == 702)//THE_WORLD_BOSS
        {
            return;
        }


        // Closes the generic copy scene enter panel and the mission panel, not this panel.
        UIManager.CloseUI(UIInfo.CopySceneEnterPanel);
        UIManager.CloseUI(UIInfo.MissionInfoUI);
    }

    public int GetAddJoninCount()
    {
        // -1 means the scene has no item-added entries, so the count is 0.
        if (m_CopySceneData.UseItemAddCountID == -1)
        {
            return 0;
        }
        int mdIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.UseItemAddCountID);
        // Same stamp layout as the entry count. The current cycle gives the last two digits, a
        // later stamp gives the value minus day*100, and an older stamp gives 0; e.g. 1902 in
        // cycle 19 gives 2.
        int day = TimeCheckHelp.CheckRefreshTime(mdIndex / 100, ERefreshType.DailyAtFive);
        int cycle = 0;
        if (mdIndex / 100 != day)
        {
            if (mdIndex / 100 > day)
            {
                cycle = mdIndex - day * 100;
            }
            else
            {
                cycle = 0;
            }
        }
        else
        {
            cycle = mdIndex % 100;
        }
        return cycle;
    }
}
