/*
 * Hosts the star-soul window's four tab panels: it attaches their logic components, wires the tab
 * clicks and keeps each tab's red dot in step with player data. Awake binds the slots, computes
 * all dots, registers the event handlers and opens the tab recorded in the UI cache. Later, events
 * from the panels recompute dots or switch tabs. BtnOnClick is where a tab is actually shown;
 * Start, SwitchTab and the tab click handlers all route through it.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;

public class NewStarSoulUIControl : ComponentBase
{
    GameObject m_PeiYangPanel = null;
    GameObject m_HuanHuaPanel = null;
    GameObject m_ZhuanJingPanel = null;
    GameObject m_TeZhiPanel = null;

    GameObject m_RightTabBtnRoot = null;
    GameObject m_PeiYangBtn = null;
    GameObject m_HuanHuaBtn = null;
    GameObject m_ZhuanJingBtn = null;
    GameObject m_TeZhiBtn = null;

    GameObject m_PeiYangRedPoint = null;
    GameObject m_HuanHuaRedPoint = null;
    GameObject m_ZhuanJingRedPoint = null;
    GameObject m_TeZhiRedPoint = null;

    /// <summary>
    /// Backpack item id that CheckPeiYangRedPoint counts.
    /// </summary>
    private const int ExpItemId = 103053000;

    private void InitInspector()
    {
        AttributeList Component = transform.GetComponent<AttributeList>();
        List<GameObject> ObjectList = Component.m_lstGameObj;
        List<UIButton>   ButtonList = Component.m_lstUIButton;

        // Slots 0-3 are panels, 4-7 tab buttons, 8-11 red dots and 12-15 clickable tab objects.
        // Clicks on slots 12-15 are passed to BtnOnClick as the matching tab button from slots
        // 4-7.
        m_PeiYangPanel = ObjectList[0];
        m_HuanHuaPanel = ObjectList[1];
        m_ZhuanJingPanel = ObjectList[2];
        m_TeZhiPanel = ObjectList[3];

        m_PeiYangBtn = ObjectList[4];
        m_HuanHuaBtn = ObjectList[5];
        m_ZhuanJingBtn = ObjectList[6];
        m_TeZhiBtn = ObjectList[7];

        m_PeiYangRedPoint = ObjectList[8];
        m_HuanHuaRedPoint = ObjectList[9];
        m_ZhuanJingRedPoint = ObjectList[10];
        m_TeZhiRedPoint = ObjectList[11];

        //右侧按钮
        m_RightTabBtnRoot = ObjectList[16];
        // FunctionOpen goes on slot 16, the right tab root, which lies outside the panel, button
        // and dot ranges.
        this.CheckAndAddComp<FunctionOpen>(m_RightTabBtnRoot);

        UIButton cCloseBtn = ButtonList[0];
        EventDelegate CallBackCloseBtn = new EventDelegate(CloseUIBtnOnClick);
        // Clearing before adding leaves the close handler as the only one bound to this button.
        cCloseBtn.onClick.Clear();
        cCloseBtn.onClick.Add(CallBackCloseBtn);

        // Each lambda ignores the clicked object and passes the tab button field, so BtnOnClick's
        // dictionary lookups find a key.
        UIEventListener.Get(ObjectList[12].GetComponent<ProUIButton>().gameObject).onClick = go => BtnOnClick(m_PeiYangBtn);
        UIEventListener.Get(ObjectList[13].GetComponent<ProUIButton>().gameObject).onClick = go => BtnOnClick(m_HuanHuaBtn);
        UIEventListener.Get(ObjectList[14].GetComponent<ProUIButton>().gameObject).onClick = go => BtnOnClick(m_ZhuanJingBtn);
        UIEventListener.Get(ObjectList[15].GetComponent<ProUIButton>().gameObject).onClick = go => BtnOnClick(m_TeZhiBtn);

        // Child panel logic is attached here; this class adds no component to the ZhuanJing panel.
        InitLevelUpPanel();
        InitHuanHuaPanel();
        InitTeZhiPanel();
    }

    void InitLevelUpPanel()
    {
        this.CheckAndAddComp<NewStarSoulCultivate>(m_PeiYangPanel);
    }

    void InitHuanHuaPanel()
    {
        this.CheckAndAddComp<StartSoulIllusion>(m_HuanHuaPanel);
    }

    void InitTeZhiPanel()
    {
        this.CheckAndAddComp<TeZhiUILogiccs>(m_TeZhiPanel);
    }

    public override void Awake()
    {
        InitInspector();
        // CheckZhuanJingRedPoint also recomputes the HuanHua dot, so that dot is computed twice
        // during Awake.
        CheckTeZhiRedPoint();
        CheckZhuanJingRedPoint();
        CheckPeiYangRedPoint();
        CheckHuanHuaRedPoint();
        OnEnable();
        // Start picks the opening tab and reads the button fields, so it must follow
        // InitInspector.
        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    private void Start()
    {
        // The last digit of the cached UI info selects the tab, so 32 opens tab 2. Digits 4 to 9,
        // and negative results, are outside SwitchTab's range and open nothing.
        int ui_Info = UIManager.GetCacheUIInfo() % 10;
        SwitchTab(ui_Info);
    }
    // UI第一次显示时被调用
    public override void OnEnable()
    {
        // The int payload is used as a tab index; values outside 0 to 3 are ignored by SwitchTab.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnItemZhuanJingClick, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTeZhiRedPoint, CheckTeZhiRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckZhuanJingRedPoint, CheckZhuanJingRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckPeiYangRedPoint, CheckPeiYangRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckHuanHuaRedPoint, CheckHuanHuaRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchToZhuanJingPanel, SwitchToZhuanJingPage);
    }

    // UI被关闭时被调用
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnItemZhuanJingClick, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTeZhiRedPoint, CheckTeZhiRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckZhuanJingRedPoint, CheckZhuanJingRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckPeiYangRedPoint, CheckPeiYangRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckHuanHuaRedPoint, CheckHuanHuaRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchToZhuanJingPanel, SwitchToZhuanJingPage);
    }

    /// <summary>
    /// The dot is off when the level row is missing or the level is step 20, sub-level 9. Otherwise
    /// it lights when a roll is left today or any experience item is held.
    /// </summary>
    void CheckPeiYangRedPoint()
    {
        int nStarSoulId = GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl;
        Garrevex.Tab_XingHunLevelUp cTable = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(nStarSoulId);
        if(cTable == null)
        {
            m_PeiYangRedPoint.SetActive(false);
            return;
        }
        if (cTable.Step == 20 && cTable.SubLevel == 9)
        {
            m_PeiYangRedPoint.SetActive(false);
            return;
        }

        // Same packed decoding as the roulette panel: the last two digits are the count, taken as
        // 0 when CheckRefreshTime disagrees with the rest. Example: 2 used and 1 bought leaves 4 -
        // 2 = 2, so bCanRoll is true.
        int nCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XingHunLevelUpCount);
        int nCount2 = (nCount) % 100;
        if (TimeCheckHelp.CheckRefreshTime(nCount / 100, ERefreshType.DailyAtFive) != (nCount / 100))
        {
            nCount2 = 0;
        }

        int nBuyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XingHunLevelUpBuyCount);
        int nBuyCount2 = (nBuyCount) % 100;
        if (TimeCheckHelp.CheckRefreshTime(nBuyCount / 100, ERefreshType.DailyAtFive) != (nBuyCount / 100))
        {
            nBuyCount2 = 0;
        }

        bool bCanRoll;
        int nTotalCount = 3 + nBuyCount2;
        if (nTotalCount - nCount2 > 0)
        {
            bCanRoll = true;
        }
        else
        {
            bCanRoll = false;    
        }

        //背包中星魂经验道具数量
        bool bExpCount;
        // Requires at least one experience item, so holding a single one lights the dot.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ExpItemId) > 0)
            bExpCount = true;
        else
            bExpCount = false;

        m_PeiYangRedPoint.SetActive(bCanRoll || bExpCount);
    }

    /// <summary>
    /// Lights the dot on the first unit that is in the player's MenPai group, not yet owned and
    /// meets all its unlock conditions, then returns. If no unit qualifies, the dot is turned off.
    /// </summary>
    void CheckHuanHuaRedPoint()
    {
        List<Tab_XingHunUnitBase> ListData = Garrevex.DataInstance<Garrevex.Tab_XingHunUnitBase>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            // MenPai values match by tens, so 23 and 27 both give 2 and count as the same group.
            Tab_XingHunUnitBase cBase = ListData[i];
            //门派
            if ((GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 != cBase.MenPai / 10))
            {
                continue;
            }
            //已拥有
            if (GameManager.gameManager.PlayerDataPool.XingHunData.IsActivityStarSoul(cBase.ID))
            {
                continue;
            }

            // Starts true, so a unit with no conditions, or only negative or unknown types, counts
            // as unlockable.
            bool bJuge = true;
            // 解锁条件
            for (int ii = 0; ii < cBase.UnLockTypeList.Count; ii++)
            {
                int nType = cBase.UnLockTypeList[ii];
                if (nType < 0)
                {
                    continue;
                }
                switch (nType)
                {
                    //等级条件
                    case 1:
                        if (GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl < cBase.UnLockParamList[ii])
                        {
                            bJuge = false;
                        }
                        break;
                    // 达成星魂专精成就
                    case 2:
                        {
                            if (GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanJingUnit(cBase.UnLockParamList[ii]) == null)
                            {
                                bJuge = false;
                            }
                        }
                        break;
                    case 3:
                        {
                            // Type 3 reads the item id from param 0 and the needed count from
                            // param 1, whatever index ii it sits at.
                            int nHave = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cBase.UnLockParamList[0]);
                            if (nHave < cBase.UnLockParamList[1])
                            {
                                bJuge = false;
                            }
                        }
                        break;
                }

                // The first failed condition stops checking this unit.
                if (!bJuge)
                {
                    break;
                }
            }

            if(bJuge == true)
            {
                m_HuanHuaRedPoint.SetActive(true);
                return;
            }
        }
        m_HuanHuaRedPoint.SetActive(false);
    }

    /// <summary>
    /// HuanHua is rechecked here because type 2 unlock conditions depend on ZhuanJing units.
    /// </summary>
    void CheckZhuanJingRedPoint()
    {
        bool bCheck = GameManager.gameManager.PlayerDataPool.XingHunData.CheckZhuanJingRedPoint();
        m_ZhuanJingRedPoint.SetActive(bCheck);

        CheckHuanHuaRedPoint();
    }

    void CheckTeZhiRedPoint()
    {
        bool bCheck = GameManager.gameManager.PlayerDataPool.XingHunData.CheckTeZhiRedPoint();
        m_TeZhiRedPoint.SetActive(bCheck);
    }

    /// <summary>
    /// Stores the achievement id for the ZhuanJing panel to read, then opens tab 2.
    /// </summary>
    void SwitchToZhuanJingPage(int nAchvId)
    {
        GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanJingId = nAchvId;
        SwitchTab(2);
    }

    //切换Tab(工具用)
    public void SwitchTab(int info)
    {
        // Array order 0 to 3 matches the indices in BtnOnClick's dictBtn2CacheInfo.
        GameObject[] rightbtnTab = new GameObject[] { m_PeiYangBtn, m_HuanHuaBtn, m_ZhuanJingBtn, m_TeZhiBtn };
        if (info >= 0 && (info < rightbtnTab.Length))
        {
            BtnOnClick(rightbtnTab[info]);
        }
    }

    void SetAllPanelFalse()
    {
        m_PeiYangPanel.SetActive(false);
        m_HuanHuaPanel.SetActive(false);
        m_ZhuanJingPanel.SetActive(false);
        m_TeZhiPanel.SetActive(false);

        SetRightBtnFalse(m_PeiYangBtn);
        SetRightBtnFalse(m_HuanHuaBtn);
        SetRightBtnFalse(m_ZhuanJingBtn);
        SetRightBtnFalse(m_TeZhiBtn);
    }
    /// <summary>
    /// Expects ActivityBtn and InactiveBtn children on every tab button.
    /// </summary>
    void SetRightBtnFalse(GameObject vObj)
    {
        vObj.transform.Find("ActivityBtn").gameObject.SetActive(false);
        vObj.transform.Find("InactiveBtn").gameObject.SetActive(true);
    }

    private void SetRightBtnTrue(GameObject vObj)
    {
        vObj.transform.Find("ActivityBtn").gameObject.SetActive(true);
        vObj.transform.Find("InactiveBtn").gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides every panel first, so an unknown object leaves all tabs hidden and unselected. A known
    /// button writes its index 0 to 3 to the UI cache, which Start reads back as the opening tab.
    /// </summary>
    public void BtnOnClick(GameObject vObj)
    {
        SetAllPanelFalse();

        Dictionary<GameObject, int> dictBtn2CacheInfo = new Dictionary<GameObject, int>()
        {
            {m_PeiYangBtn, 0},
            {m_HuanHuaBtn, 1},
            {m_ZhuanJingBtn, 2},
            {m_TeZhiBtn, 3},
        };
        Dictionary<GameObject, GameObject> dictGo2Panel = new Dictionary<GameObject, GameObject>()
        {
            {m_PeiYangBtn, m_PeiYangPanel},
            {m_HuanHuaBtn, m_HuanHuaPanel},
            {m_ZhuanJingBtn, m_ZhuanJingPanel},
            {m_TeZhiBtn, m_TeZhiPanel},
        };

        if (dictBtn2CacheInfo.ContainsKey(vObj))
        {
            UIManager.AddCacheUIInfo(dictBtn2CacheInfo[vObj]);
            dictGo2Panel[vObj].SetActive(true);
            SetRightBtnTrue(vObj);
        }
    }

    // 绑定CloseBtn响应函数
    public void CloseUIBtnOnClick()
    {
        // Plays the click sound before closing UI 429.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        UIManager.CloseUI(429);
    }
}
