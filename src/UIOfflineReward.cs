/*
 * Shows the offline reward panel: levels, experience, item rewards and remaining offline time read
 * from the player data pool, plus an info tab with per-minute experience and the bonus rate. Awake
 * binds widgets by list index, fills the info tab, registers events and then picks the starting
 * tab. The static showInfo flag carries the tab choice across a trip to the settings panel. When
 * the offline reward event fires, RefreshPanel redraws the reward tab and starts two count-ups:
 * Update raises the experience labels on each call and a timer raises the level label, and the
 * count stops once both reach their targets.
 */
using UnityEngine;
using Games.Item;
using System.Collections.Generic;
using Games.LogicObj;
using System.Text;
using Garrevex;

/// <summary>
/// 离线奖励界面
/// </summary>
public class UIOfflineReward : ComponentBase
{
    //==>Top
    private UIGrid m_RewardGrid;
    //奖励展示列表对应的Item
    private GameObject m_RewardItem;
    private UIScrollView m_RewardList;
    private GameObject m_Info;
    //奖励的道具等级信息
    private GameObject m_RewardInfo;
    private GameObject m_LevelUp;
    /// <summary>
    /// Id of the timer that counts the level label up; -1 until one is made. It is removed before a
    /// new timer is made, on disable and on switching to the info tab.
    /// </summary>
    private int m_TimerId1 = -1;
    private int m_TimerId2 = -1;
    /// <summary>
    /// 0 while the info tab shows and 1 for the reward tab; OnClickSetBtn reads it to decide which
    /// tab to reopen.
    /// </summary>
    private int m_TabIndex = -1;
    /// <summary>
    /// Root of the second experience line; InitInspector hides it and InitOffInfo shows it only
    /// when CheckShowHuaShenExp returns true.
    /// </summary>
    private GameObject m_HuaShenExpRoot;
    private UILabel m_HuaShenExp;
    /// <summary>
    /// When showInfo was set by OnClickSetBtn, the info tab opens and the flag is cleared, so later
    /// openings fall back to the reward tab.
    /// </summary>
    private void Start()
    {
        if (showInfo)
        {
            OpenInfoBtnOnClick();
            showInfo = false;
            m_TabIndex = 0;
        }
        else
        {
            UpdatePanel();
            m_TabIndex = 1;
        }
    }

    /// <summary>
    /// Binds fields by their position in the AttributeList lists, so these indexes must match the
    /// order set on the object; game object index 6 is not read. It must run before the other
    /// methods here, which use these fields.
    /// </summary>
    void InitInspector()
    {
        AttributeList lst = transform.GetComponent<AttributeList>();
        List<GameObject> objLst = lst.m_lstGameObj;
        m_RewardGrid = objLst[0].GetComponent<UIGrid>();
        m_RewardItem = objLst[1];
        m_RewardList = objLst[2].GetComponent<UIScrollView>();
        m_Info = objLst[3];
        m_RewardInfo = objLst[4];
        m_LevelUp = objLst[5];
        //6-->等级开启圆神经验节点
        m_HuaShenExpRoot = objLst[7];

        m_HuaShenExpRoot.SetActive(false);
        m_HuaShenExp = m_HuaShenExpRoot.transform.Find("LabelHuaShenExp").GetComponent<UILabel>();

        List<UILabel> lblLst = lst.m_lstLabel;
        m_lblLeftOC = lblLst[0];
        m_OldlblLvl = lblLst[1];
        m_NewLvl = lblLst[2];
        m_lblExp = lblLst[3];
        m_RemainTime = lblLst[4];
        m_ExpAdd = lblLst[5];
        m_Hour = lblLst[6];
        m_Min = lblLst[7];
        MinExp = lblLst[8];
        m_ItemInfo = lblLst[9];
        m_DicInfo = lblLst[10];
        m_tunShiNum = lblLst[11];
        m_StartSoulAddLevel = lblLst[12];
        m_DicInfo2 = lblLst[13];
        List<UISprite> lstIcon = lst.m_lstSprite;
        m_AddTimeBtn = lstIcon[0];
        List<UIButton> btn = lst.m_lstUIButton;
        // Buttons 3 and 4 share OnClickSetBtn.
        btn[0].onClick.Add(new EventDelegate(OnOlickCloseBtn));
        btn[1].onClick.Add(new EventDelegate(AddOCBtnOnClick));
        btn[2].onClick.Add(new EventDelegate(OpenRewardInfoOnClick));
        btn[3].onClick.Add(new EventDelegate(OnClickSetBtn));
        btn[4].onClick.Add(new EventDelegate(OnClickSetBtn));
        btn[5].onClick.Add(new EventDelegate(OnClickOpenInfo));
    }

    //离线获得的经验
    private UILabel m_lblExp;
    //这次离线总时长
    private UILabel m_RemainTime;
    //经验加成
    private UILabel m_ExpAdd;
    //小时
    private UILabel m_Hour;
    //分钟
    private UILabel m_Min;
    //1分钟经验
    private UILabel MinExp;
    //这次离线获得的道具信息
    private UILabel m_ItemInfo;
    //价格区分
    private UILabel m_DicInfo;
    private UILabel m_DicInfo2;
    //剩余魂石的升级次数
    private UILabel m_tunShiNum;
    private UILabel m_StartSoulAddLevel;
    //==》Bottom
    //剩余离线时间
    private UILabel m_lblLeftOC;
    private UILabel m_OldlblLvl;
    private UILabel m_NewLvl;
    private UISprite m_AddTimeBtn;


    /// <summary>
    /// Targets and running values of the two experience count-ups driven by Update; each flag stays
    /// true until its counter has reached its target.
    /// </summary>
    long m_jingHuaSum = 0;
    long m_hauShenSum = 0;
    bool m_bIsOnShowJingHuaCount = false;
    bool m_bIsOnShowHuaShenExpCount = false;
    long m_jingHuaCouter = 0;
    long m_huaShenCouter = 0;
    /// <summary>
    /// Set by RefreshPanel when the offline data shows a level change, and consumed once by
    /// OnDisable to play the level-up effect.
    /// </summary>
    bool IsLevelUp = false;

    /// <summary>
    /// m_MoneySum holds the new level and m_MoneySumCouter the level shown so far, which starts at
    /// the old level (see StartShowJingHuaCount).
    /// </summary>
    long m_MoneySum;
    long m_MoneySumCouter;

    //收益是否流程
    public static bool showInfo = false;

    /// <summary>
    /// Redraws the reward tab from the current offline data and shows it in place of the info tab;
    /// no count-up is started here.
    /// </summary>
    public void UpdatePanel()
    {
        InitOffInfo();
        m_RewardInfo.SetActive(true);
        m_Info.SetActive(false);
    }

    //监听到注销了离线收益界面，才刷新收益界面
    public void RefreshPanel()
    {
        // Runs when the offline reward event fires. The final values are drawn first, then the
        // count-ups restart the experience labels from zero and the level label from the old
        // level.
        UpdatePanel();
        WELTATROOfflineReward data = GameManager.Instance.PlayerDataPool.OffLineReward;
        // Any difference counts, so a lower new level also sets IsLevelUp.
        if (data.NewLvl != data.OldLvl)
        {
            IsLevelUp = true;
        }
        //动态增长经验
        StartShowJingHuaCount(data.Exp, data.NewLvl, data.OldLvl, data.YuanShenExp);
        //倒计时动效
        StartCountDown();
    }
    /// <summary>
    /// Display bit flags passed to every reward item; computed once in Awake.
    /// </summary>
    int m_CItemBitNum;

    //倒计时效果
    public void StartCountDown()
    {
        // Shows the start level before the first tick; the old timer is removed first so only one
        // level counter runs.
        UpdateCountDownTxt(m_MoneySumCouter);
        RemoveTimer(m_TimerId1);
        m_TimerId1 = CreateAndAddTimer(0f, 0.2f, -1, false, Updatetime, null); //计时器
    }

    //计时器回调
    void Updatetime(object o)
    {
        // Adds one level per tick while the experience count-up is running. Example: old level 100
        // and new level 103 give three ticks showing 101, 102 and 103, and the next tick removes
        // the timer. The timer also stops once the experience count has finished.
        if (m_MoneySumCouter < m_MoneySum && m_bIsOnShowJingHuaCount)
        {
            m_MoneySumCouter += 1;
            UpdateCountDownTxt(m_MoneySumCouter);
        }
        else
        {
            RemoveTimer(m_TimerId1);
        }
    }

    /// <summary>
    /// Writes the given level as the new-level text and shows the level-up node, but only when the
    /// offline data has a level change; otherwise the labels from InitOffInfo stay.
    /// </summary>
    public void UpdateCountDownTxt(long Lvl)
    {
        WELTATROOfflineReward data = GameManager.Instance.PlayerDataPool.OffLineReward;
        if (data.NewLvl != data.OldLvl)
        {
            m_LevelUp.SetActive(true);
            m_NewLvl.text = Utils.GetLvlString((int)Lvl) + Utils.Ji;
        }
    }
    
    public override void Awake()
    {
        // Computed before anything is built, since SortItem passes it to each reward item.
        m_CItemBitNum = Utils.GetBitNumOfItemShowTypeList(3501);
        InitInspector();
        // Order matters: widgets are bound first, then the info tab is filled, listeners are
        // registered and Start picks the tab, which may call InitOffInfo.
        InitInfo();
        OnEnable();
        Start();
        this.CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Undoes the registrations made in OnEnable and stops the level timer, so neither callback
    /// reaches the panel while it is disabled.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOffLineReward, RefreshPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateTime);
        RemoveTimer(m_TimerId1);
        // Plays at most one effect per level change, then clears the flag so the next disable does
        // not replay it.
        if (IsLevelUp == true)
        {
            Obj_Character player = Singleton<ObjManager>.GetInstance().MainPlayer;
            if (GameManager.Instance.PlayerDataPool.OffLineReward.NewLvl > 350)   //350为分界线
            {
                player.PlayEffect(347, null, null, null);
            }
            else
            {
                player.PlayEffect(303, null, null, null);
            }
            IsLevelUp = false;
        }
        // When the data pool flag is set, that UI is shown only after this panel is disabled, and
        // the flag is cleared so it opens once.
        if (GameManager.gameManager.PlayerDataPool.bShowLevelRewardUI)
        {
            UIManager.ShowUI(505);
            GameManager.gameManager.PlayerDataPool.bShowLevelRewardUI = false;
        }
    }

    
    public override void Update()
    {
        if (m_bIsOnShowJingHuaCount)
        {
            if (m_jingHuaCouter < m_jingHuaSum)
            {
                // The step is 1% of the target but at least 1, so the count takes about 100 calls
                // whatever its size. Example: target 12345 gives steps of 123; after 101 calls the
                // counter is 12423, past the target, and the block below writes the exact 12345. A
                // target of 50 counts up in steps of 1.
                m_jingHuaCouter += System.Math.Max(1L, (long)(m_jingHuaSum * 0.01f));
                m_lblExp.text = Utils.GetExpString(m_jingHuaCouter);
            }
            if (m_jingHuaCouter >= m_jingHuaSum)
            {
                // The exact total is written only after the level counter has also reached the new
                // level. The final level text is written at the same moment, and clearing the flag
                // also ends the level timer.
                if (m_MoneySumCouter >= m_MoneySum)
                {
                    m_lblExp.text = Utils.GetExpString(m_jingHuaSum);
                    UpdateCountDownTxt(m_MoneySum);
                    m_bIsOnShowJingHuaCount = false;
                }
            }
        }
        //如果玩家的圆神功能开启 判断将圆神经验显示出来
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp() &&m_bIsOnShowHuaShenExpCount)
        {
            // Uses the same 1% step as the main experience, but needs no level check and stops on
            // its own. While the feature check fails, its flag stays set and the label does not
            // move.
            if (m_huaShenCouter < m_hauShenSum)
            {
                m_huaShenCouter += System.Math.Max(1L, (long)(m_hauShenSum * 0.01f));
                m_HuaShenExp.text = Utils.GetExpString(m_huaShenCouter);
            }
            if (m_huaShenCouter >= m_hauShenSum)
            {
                    m_HuaShenExp.text = Utils.GetExpString(m_hauShenSum);
                    m_bIsOnShowHuaShenExpCount = false;
            }
        }
    }

    //开启动态增长
    private void StartShowJingHuaCount(long nSum, long money, long OldLvl, long yuanShenSum)
    {
        // nSum is the offline experience, money the new level and yuanShenSum the second
        // experience; both experience counters restart at 0 and the level counter at the old
        // level.
        m_jingHuaSum = nSum;
        m_hauShenSum = yuanShenSum;
        m_jingHuaCouter = 0;
        m_huaShenCouter = 0;
        m_MoneySumCouter = OldLvl;
        m_MoneySum = money;
        m_bIsOnShowJingHuaCount = true;
        m_bIsOnShowHuaShenExpCount = true;
    }

    /// <summary>
    /// 初始化离线信息
    /// </summary>
    public void InitInfo()
    {
        //1.玩家的战力
        long power = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue;
        //2.玩家的防御力
        int playerDef = GameManager.gameManager.PlayerDataPool.AttrData.PMDefence;

        int TeamLv = GameManager.gameManager.PlayerDataPool.AttrData.Level;


        // Keeps the last row of the leading run that the player meets on defence and level and
        // that has SceneType 0. The scan stops at the first row that fails, so later rows are
        // never checked. If the first row fails, tab stays null and the per-minute labels keep
        // their old text.
        List<Tab_OfflineReward> tableList = DataInstance<Tab_OfflineReward>.Instance.ListData;
        Tab_OfflineReward tab = null;
        for (int i = 0; i < tableList.Count; i++)
        {
            if (tableList[i].RecMinDef > playerDef || tableList[i].RecMinLv > TeamLv ||
                tableList[i].SceneType != 0)
            {
                break;
            }
            tab = tableList[i];
        }

        if (tab != null)
        {
            // Power ratio factor, clamped to 1..1.5. Example: power 121000 against
            // StandardAttrpower 100000 gives sqrt(1.21) = 1.1; power 400000 gives 2, cut to 1.5;
            // any power below the standard gives 1.
            float param = Mathf.Sqrt((float)power / tab.StandardAttrpower);
            if (param > 1.5)
            {
                param = 1.5f;
            }
            else if (param < 1)
            {
                param = 1;
            }

            StringBuilder sb = MyStrBuilder.Get();
            // Per-minute experience is StandardExp × factor × ExpRate, truncated; for example 1000
            // × 1.1 × 1.2 = 1320.
            sb.Append(Utils.GetExpString((long)(tab.StandardExp * param * GameManager.Instance.PlayerDataPool.ExpRate)));
            sb.Append("/");
            sb.Append(StrDictionary.GetClientDictionaryString(2040512));//分钟
            string strExp = sb.ToString();
            MyStrBuilder.Recycle(sb);
            MinExp.text = strExp;


            // The bonus is shown as a whole percent: an ExpRate of 1.25 displays (+25%).
            m_ExpAdd.text = string.Format("(+{0:N0}%)", (GameManager.Instance.PlayerDataPool.ExpRate - 1) * 100);
        }

        // Remaining offline minutes are split into two-digit hours and minutes; 125 shows 02 and
        // 05, and hours above 99 show all their digits.
        int num = GameManager.Instance.PlayerDataPool.OCMinutes;
        //剩余小时
        int hour = num / 60;
        if (hour < 10)
        {
            m_Hour.text = "0" + hour.ToString();
        }
        else
        {
            m_Hour.text = hour.ToString();
        }
        //剩余分钟
        int min = num % 60;
        if (min < 10)
        {
            m_Min.text = "0" + min.ToString();
        }
        else
        {
            m_Min.text = min.ToString();
        }
        //当前服务器可获得收益上限
        //您身上还剩余离线经验  
        m_DicInfo.text = StrDictionary.GetClientDictionaryString(1600003);
        //奖励上限为xx小时
        m_DicInfo2.text = StrDictionary.GetClientDictionaryString(1600004);
    }

    //信息
    public void OpenInfoBtnOnClick()
    {
        InitInfo();
        RemoveTimer(m_TimerId1);
        m_Info.SetActive(true);
        m_RewardInfo.SetActive(false);
    }

    //离线界面内容
    public void InitOffInfo()
    {
        // Fills the reward tab from the offline data: gained time, remaining time, level change,
        // experience, item totals and star data. The item grid is built only the first time.
        WELTATROOfflineReward data = GameManager.Instance.PlayerDataPool.OffLineReward;
        int time = GameManager.Instance.PlayerDataPool.OCMinutes;
        StringBuilder sb = MyStrBuilder.Get();
        //离线获得的时间
        sb.Append(data.offMin / 60);
        // Gained minutes are split by integer division: offMin 125 gives 2, a unit string, 5 and
        // the minute string. Unlike the info tab, there is no zero padding.
        sb.Append(StrDictionary.GetClientDictionaryString(2040513));
        sb.Append(data.offMin % 60);
        sb.Append(StrDictionary.GetClientDictionaryString(2040512));
        string str = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_lblLeftOC.text = str;
        //这次离线的总时长
        StringBuilder sb1 = MyStrBuilder.Get();
        sb1.Append("(");
        sb1.Append(time / 60);
        sb1.Append(StrDictionary.GetClientDictionaryString(2040513));
        sb1.Append(time % 60);
        sb1.Append(StrDictionary.GetClientDictionaryString(2040512));
        sb1.Append(")");
        str = sb1.ToString();
        MyStrBuilder.Recycle(sb1);
        m_RemainTime.text = str;
        //等级
        if (data.offMin == 0 || data.OldLvl == 0 || data.NewLvl == data.OldLvl)
        {
            // With no level change to show, both sides of the arrow show the same level: NewLvl,
            // or the player's current level when NewLvl is 0.
            if (data.NewLvl == 0)
            {
                StringBuilder u = MyStrBuilder.Get();
                u.Append(Utils.GetLvlString(GameManager.Instance.PlayerDataPool.AttrData.Level));
                u.Append(Utils.Ji);
                u.Append(" → ");
                u.Append(Utils.GetLvlString(GameManager.Instance.PlayerDataPool.AttrData.Level));
                u.Append(Utils.Ji);
                str = u.ToString();
                MyStrBuilder.Recycle(u);
                m_OldlblLvl.text = str;
            }
            else
            {
                StringBuilder u = MyStrBuilder.Get();
                u.Append(Utils.GetLvlString(data.NewLvl));
                u.Append(Utils.Ji);
                u.Append(" → ");
                u.Append(Utils.GetLvlString(data.NewLvl));
                u.Append(Utils.Ji);
                str = u.ToString();
                MyStrBuilder.Recycle(u);
                m_OldlblLvl.text = str;
            }
            m_LevelUp.SetActive(false);
            m_NewLvl.text = "+0" + Utils.Ji;
        }
        else
        {
            // On a real change the old level is shown alone and the gain as +n; 98 to 101 shows 98
            // and +3. The level-up node is shown only when the gain is positive.
            m_OldlblLvl.text = Utils.GetLvlString(data.OldLvl) + Utils.Ji;
            StringBuilder u = MyStrBuilder.Get();
            u.Append("+");
            u.Append(Utils.GetLvlString(data.NewLvl - data.OldLvl));
            u.Append(Utils.Ji);
            str = u.ToString();
            MyStrBuilder.Recycle(u);
            m_NewLvl.text = str;
            m_LevelUp.SetActive(((data.NewLvl - data.OldLvl) > 0) ? true : false);  //是否显示升级特效
        }
        m_lblExp.text = Utils.GetExpString(data.Exp);

        //如果圆神功能开启则显示圆神离线经验 否则不显示
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp())
        {
            m_HuaShenExpRoot.SetActive(true);
            m_HuaShenExp.text = Utils.GetExpString(data.YuanShenExp);
        }
        // Totals every reward amount, including ids that SortItem drops for lacking a
        // Tab_CommonItem row, so the count can exceed the icons shown.
        int count = 0;
        for (int i = 0; i < data.RewardItem.Count; i++)
        {
            count += data.RewardItem[i].RewardNum;
        }
        m_ItemInfo.text = StrDictionary.GetClientDictionaryString(2040514, count, data.SellEquipCount, data.DevcourCount);
        if (data.StarDataList.Count > 0)
        {
            long lvl = data.StarDataList[0];
            // Values below 1 are shown as 0; the label is hidden when the list is empty.
            if (lvl < 1)
            {
                m_StartSoulAddLevel.text = StrDictionary.GetClientDictionaryString(2040515, 0);
            }
            else
            {
                m_StartSoulAddLevel.text = StrDictionary.GetClientDictionaryString(2040515, lvl);
            }
            m_StartSoulAddLevel.gameObject.SetActive(true);
        }
        else
        {
            m_StartSoulAddLevel.gameObject.SetActive(false);
        }
        // The second entry fills the count label, which shows 0 when there is no such entry.
        if (data.StarDataList.Count > 1)
        {
            m_tunShiNum.text = data.StarDataList[1].ToString();
        }
        else
        {
            m_tunShiNum.text = "0";
        }

        // Items are added only to an empty grid, so repeated refreshes keep the first set instead
        // of duplicating it.
        if (m_RewardGrid.transform.childCount == 0)
        {
            SortItem();
        }

        m_RewardGrid.Reposition();
        m_RewardList.ResetPosition();


    }

    /// <summary>
    /// Adds one grid child per reward that has a Tab_CommonItem row, in the order ItemTool.ItemSort
    /// leaves them in; rewards without a row are skipped.
    /// </summary>
    public void SortItem()
    {
        WELTATROOfflineReward data = GameManager.Instance.PlayerDataPool.OffLineReward;
        List<CItem> tempLst = new List<CItem>();
        for (int i = 0; i < data.RewardItem.Count; i++)
        {
            CItem info = new CItem();
            var CommonItemTable=DataInstance<Tab_CommonItem>.Instance.GetDataById(data.RewardItem[i].RewardId);
            if (CommonItemTable != null)
            {
                info.ItemId = data.RewardItem[i].RewardId;
                info.ItemCount = data.RewardItem[i].RewardNum;
                tempLst.Add(info);
            }
        }
        ItemTool.ItemSort(tempLst);
        for (int i = 0; i < tempLst.Count; i++)
        {
            GameObject obj = NGUITools.AddChild(m_RewardGrid.gameObject, m_RewardItem);
            // Each copy of the template gets an item control fed with the item and the shared
            // display bits, and its click is set to show no buttons and no get-path.
            UIItemCtrl ui = this.CheckAndAddComp<UIItemCtrl>(obj);
            ui.ChangeItem(tempLst[i], m_CItemBitNum);
            ui.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }

    /// <summary>
    /// Switches to the info tab; m_TabIndex records the switch for OnClickSetBtn.
    /// </summary>
    public void OnClickOpenInfo()
    {
        m_TabIndex = 0;
        OpenInfoBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }


    public void AddOCBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(331);
    }

    /// <summary>
    /// Switches back to the reward tab and redraws it, but starts no count-up.
    /// </summary>
    public void OpenRewardInfoOnClick()
    {
        m_TabIndex = 1;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UpdatePanel();
    }

    /// <summary>
    /// Stores the current tab in the static flag so Start reopens the same tab next time, then
    /// opens the other UI and fires the combat settings event from its callback.
    /// </summary>
    public void OnClickSetBtn()
    {
        if (m_TabIndex == 0)
        {
            showInfo = true;
        }
        else
        {
            showInfo = false;
        }
        UIManager.ShowUI(73, (vbSync, voParams) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
        });
        
    }

    void OnOlickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(234);
    }

    /// <summary>
    /// Handler for the item update event: redraws the remaining hours and minutes with the same
    /// zero padding as InitInfo, through UIManager.SetLabel.
    /// </summary>
    void UpdateTime()
    {
        int num = GameManager.Instance.PlayerDataPool.OCMinutes;
        int hour = num / 60;
        StringBuilder sb1 = MyStrBuilder.Get();
        if (hour < 10)
        {
            sb1.Append("0");
        }
        sb1.Append(hour);
        string str1 = sb1.ToString();
        MyStrBuilder.Recycle(sb1);
        UIManager.SetLabel(m_Hour, str1);
        int min = num % 60;
        sb1 = MyStrBuilder.Get();
        if (min < 10)
        {
            sb1.Append("0");
        }
        sb1.Append(min);
        str1 = sb1.ToString();
        MyStrBuilder.Recycle(sb1);
        UIManager.SetLabel(m_Min, str1);
    }


    /// <summary>
    /// Registrations are removed in OnDisable; Awake also calls this directly.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOffLineReward, RefreshPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateTime);
    }

}
