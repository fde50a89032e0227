/*
 * Drives a two-sided upgrade panel. The left side shows the HuLingGongLevel track, using
 * Tab_HuLingBase ids 10000 + level and a balance read as currency type 28. The right side shows
 * the HuLingYuLevel track, using ids 20000 + level and type 29. Awake binds the widgets, fills
 * both sides and subscribes to events, in that order. The money event refreshes the cost labels
 * and sets m_bLeft and m_bRight, which the two button handlers read to decide between sending a
 * CG_EquipGhost_Ask request and showing a tip. The level-up event carries a bool that picks which
 * side to redraw and animate.
 */
using Garrevex;
using UnityEngine;

public class TipHuLing : ComponentBase
{
    /// <summary>
    /// Each side's arrays hold three rows: row 0 shows the level, and rows 1 and 2 show the two
    /// slots of AttrIdList and AttrValueList.
    /// </summary>
    private UILabel[] m_LeftNames;
    private UILabel[] m_LeftCurAttrs;
    private UILabel[] m_LeftNextAttrs;
    private GameObject[] m_LeftArrows;
    private GameObject[] m_LeftEffectRoots;
    private GameObject m_LingGongEffectRoot;
    private UILabel m_LeftCost;
    private UILabel m_LingGongMoney;
    private GameObject m_LeftLevelUpBtn;
    private GameObject m_LeftFullLevel;
    private GameObject[] m_LeftAttrs;

    private UILabel[] m_RightNames;
    private UILabel[] m_RightCurAttrs;
    private UILabel[] m_RightNextAttrs;
    private GameObject[] m_RightArrows;
    private GameObject[] m_RightEffectRoots;
    private GameObject m_LingYuEffectRoot;
    private UILabel m_RightCost;
    private UILabel m_LingYuMoney;
    private GameObject m_RightLevelUpBtn;
    private GameObject m_RightFullLevel;
    private GameObject[] m_RightAttrs;

    /// <summary>
    /// These affordability flags are written only by UpdateLeftMoney and UpdateRightMoney and read
    /// by the click handlers. They stay false until a money refresh finds the current-level row.
    /// </summary>
    private bool m_bLeft;
    private bool m_bRight;
    /// <summary>
    /// Every effect created by DoUpEffect gets this group name, so OnDisable can clear them all in
    /// one call.
    /// </summary>
    private string EFFECT_UP_WS = "EFFECT_TIPHULING";

    private void InitInspector()
    {
        // Bindings depend on list positions: 0-19 are the left side, 20-39 the right side in the
        // same layout, 40 the title bar and 41-45 the row containers. Changing the list order
        // mis-binds widgets or throws.
        AttributeList vAttrList = GetAttrList();
        var list = vAttrList.m_lstGameObj;
        this.m_LeftNames = new UILabel[3];
        this.m_LeftNames[0] = list[0].GetComponent<UILabel>();
        this.m_LeftNames[1] = list[1].GetComponent<UILabel>();
        this.m_LeftNames[2] = list[2].GetComponent<UILabel>();

        this.m_LeftCurAttrs = new UILabel[3];
        this.m_LeftCurAttrs[0] = list[3].GetComponent<UILabel>();
        this.m_LeftCurAttrs[1] = list[4].GetComponent<UILabel>();
        this.m_LeftCurAttrs[2] = list[5].GetComponent<UILabel>();

        this.m_LeftNextAttrs = new UILabel[3];
        this.m_LeftNextAttrs[0] = list[6].GetComponent<UILabel>();
        this.m_LeftNextAttrs[1] = list[7].GetComponent<UILabel>();
        this.m_LeftNextAttrs[2] = list[8].GetComponent<UILabel>();

        this.m_LeftArrows = new GameObject[3];
        this.m_LeftArrows[0] = list[9];
        this.m_LeftArrows[1] = list[10];
        this.m_LeftArrows[2] = list[11];

        this.m_LeftEffectRoots = new GameObject[3];
        this.m_LeftEffectRoots[0] = list[12];
        this.m_LeftEffectRoots[1] = list[13];
        this.m_LeftEffectRoots[2] = list[14];

        this.m_LingGongEffectRoot = list[15];

        this.m_LeftCost = list[16].GetComponent<UILabel>();
        this.m_LingGongMoney = list[17].GetComponent<UILabel>();

        this.m_LeftLevelUpBtn = list[18];
        this.m_LeftFullLevel = list[19];

        this.m_RightNames = new UILabel[3];
        this.m_RightNames[0] = list[20].GetComponent<UILabel>();
        this.m_RightNames[1] = list[21].GetComponent<UILabel>();
        this.m_RightNames[2] = list[22].GetComponent<UILabel>();

        this.m_RightCurAttrs = new UILabel[3];
        this.m_RightCurAttrs[0] = list[23].GetComponent<UILabel>();
        this.m_RightCurAttrs[1] = list[24].GetComponent<UILabel>();
        this.m_RightCurAttrs[2] = list[25].GetComponent<UILabel>();

        this.m_RightNextAttrs = new UILabel[3];
        this.m_RightNextAttrs[0] = list[26].GetComponent<UILabel>();
        this.m_RightNextAttrs[1] = list[27].GetComponent<UILabel>();
        this.m_RightNextAttrs[2] = list[28].GetComponent<UILabel>();

        this.m_RightArrows = new GameObject[3];
        this.m_RightArrows[0] = list[29];
        this.m_RightArrows[1] = list[30];
        this.m_RightArrows[2] = list[31];

        this.m_RightEffectRoots = new GameObject[3];
        this.m_RightEffectRoots[0] = list[32];
        this.m_RightEffectRoots[1] = list[33];
        this.m_RightEffectRoots[2] = list[34];

        this.m_LingYuEffectRoot = list[35];

        this.m_RightCost = list[36].GetComponent<UILabel>();
        this.m_LingYuMoney = list[37].GetComponent<UILabel>();

        this.m_RightLevelUpBtn = list[38];
        this.m_RightFullLevel = list[39];

        this.m_LeftAttrs = new GameObject[3];
        this.m_RightAttrs = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Right rows use list[43], [44] and [45]; row 0 (list[43], also the left's row 2) is never toggled.
            this.m_RightAttrs[i] = list[43 + i];
            // Left rows are list[41] to list[43]. As on the right, only rows 1 and 2 are ever
            // shown or hidden, by UpdateLeftAttr.
            this.m_LeftAttrs[i] = list[41 + i];
        }

        var _title = CheckAndAddComp<UICommonTitle>(list[40], true);
        _title.Init(366, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        // Button 0 requests the left upgrade and button 1 the right.
        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(LingGongBtnOnClick));
        vAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(LingYuBtnOnClick));
    }

    public override void Awake()
    {
        // Widgets must be bound before InitHuLingPanel reads them.
        InitInspector();

        Start();

        OnEnable();
    }

    private void Start()
    {
        InitHuLingPanel();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFuLingMoney, UpdateFuLingMoney);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_OnHuLingLevelUp, OnHuLingLevelUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFuLingMoney, UpdateFuLingMoney);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_OnHuLingLevelUp, OnHuLingLevelUp);
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);
    }

    public override void OnDestroy()
    {
    }

    private void InitHuLingPanel()
    {
        UpdateLeftAttr();
        UpdateRightAttr();

        // The money refresh comes after the attribute refresh, and it also sets the affordability
        // flags that the buttons need before the first click.
        UpdateFuLingMoney();
    }

    private void UpdateFuLingMoney()
    {
        UpdateLeftMoney();
        UpdateRightMoney();
    }

    #region UpdateAttr
    private void UpdateLeftAttr()
    {
        int nLingGongLv = GameManager.gameManager.PlayerDataPool.EquipGhostData.HuLingGongLevel;
        // For example, level 5 gives row 10005. The absence of the next row, 10006, is what marks
        // the track as full. If the current row is missing, the method returns with every widget
        // unchanged.
        int Id = 10000 + nLingGongLv;
        Tab_HuLingBase vCurData = DataInstance<Tab_HuLingBase>.Instance.GetDataById(Id);
        if (null == vCurData)
        {
            return;
        }

        bool mIsFull = false;
        Tab_HuLingBase vNextData = DataInstance<Tab_HuLingBase>.Instance.GetDataById(Id + 1);
        if (null == vNextData)
        {
            mIsFull = true;
        }

        for (int i = 0; i < m_LeftCurAttrs.Length; i++)
        {
            // Row 0 always shows the level number under a fixed dictionary label, independent of
            // the table's attribute lists.
            if (i == 0)
            {
                m_LeftNames[i].text = StrDictionary.GetClientDictionaryString(1663117);
                m_LeftCurAttrs[i].text = nLingGongLv + "";
            }
            else
            {
                // A negative attribute id marks an unused slot, so the row hides, and it shows
                // again when a later level fills the slot. The activeSelf checks skip SetActive
                // when the state already matches.
                if (vCurData.AttrIdList[i - 1] < 0)
                {
                    if (m_LeftAttrs[i].activeSelf)
                    {
                        m_LeftAttrs[i].SetActive(false);
                    }
                }
                else
                {
                    m_LeftNames[i].text = StrDictionary.GetClientDictionaryString(vCurData.AttrIdList[i - 1]);
                    m_LeftCurAttrs[i].text = UIManager.GetAttrValueTxt(vCurData.AttrValueList[i - 1], (EPropertyType)vCurData.AttrIdList[i - 1]);
                    if (!m_LeftAttrs[i].activeSelf)
                    {
                        m_LeftAttrs[i].SetActive(true);
                    }
                }
            }
        }

        // At max level the arrows and next values hide, and the full marker replaces the level-up
        // button. The return skips the next-value fill, which reads vNextData, and vNextData is
        // null here.
        if (mIsFull)
        {
            for (int i = 0; i < m_LeftArrows.Length; i++)
            {
                m_LeftArrows[i].SetActive(false);
            }
            for (int i = 0; i < m_LeftNextAttrs.Length; i++)
            {
                m_LeftNextAttrs[i].gameObject.SetActive(false);
            }
            m_LeftLevelUpBtn.SetActive(false);
            m_LeftFullLevel.SetActive(true);
            return;
        }

        // Next values come slot by slot from vNextData, and row 0 shows level + 1, so 5 becomes 6.
        for (int i = 0; i < m_LeftNextAttrs.Length; i++)
        {
            if (i == 0)
            {
                int nextLv = nLingGongLv + 1;
                m_LeftNextAttrs[i].text = nextLv + "";
            }
            else
            {
                m_LeftNextAttrs[i].text = UIManager.GetAttrValueTxt(vNextData.AttrValueList[i - 1], (EPropertyType)vNextData.AttrIdList[i - 1]);
            }
        }
    }
    private void UpdateLeftMoney()
    {
        // The balance is read as currency type 28, and the cost shown is the current-level row's
        // MoneyNum.
        long nMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(28);

        int nLingGongLv = GameManager.gameManager.PlayerDataPool.EquipGhostData.HuLingGongLevel;
        int Id = 10000 + nLingGongLv;
        Tab_HuLingBase vCurData = DataInstance<Tab_HuLingBase>.Instance.GetDataById(Id);
        if (null == vCurData)
        {
            return;
        }
        m_LingGongMoney.text = Utils.GetMoneyBigCount(MONEYTYPE.MONEYTYPE_LingGongPoint);
        m_LeftCost.text = vCurData.MoneyNum.ToString();

        // An equal balance counts as affordable, so 500 against a MoneyNum of 500 sets m_bLeft.
        // The cost label takes one of two fixed colors to mark the result. If the row lookup above
        // fails, m_bLeft keeps its previous value.
        if (nMoney >= vCurData.MoneyNum)
        {
            //可升级
            m_bLeft = true;
            m_LeftCost.color = Utils.GetColorByString("DCE3EC", false, 1);
        }
        else
        {
            m_bLeft = false;
            m_LeftCost.color = Utils.GetColorByString("F93F4C", false, 1);
        }
    }

    /// <summary>
    /// Mirrors UpdateLeftAttr, using HuLingYuLevel and row ids 20000 + level.
    /// </summary>
    private void UpdateRightAttr()
    {
        int nLingYuLv = GameManager.gameManager.PlayerDataPool.EquipGhostData.HuLingYuLevel;
        int Id = 20000 + nLingYuLv;
        Tab_HuLingBase vCurData = DataInstance<Tab_HuLingBase>.Instance.GetDataById(Id);
        if (null == vCurData)
        {
            return;
        }

        bool mIsFull = false;
        Tab_HuLingBase vNextData = DataInstance<Tab_HuLingBase>.Instance.GetDataById(Id + 1);
        if (null == vNextData)
        {
            mIsFull = true;
        }

        for (int i = 0; i < m_RightCurAttrs.Length; i++)
        {
            if (i == 0)
            {
                m_RightNames[i].text = StrDictionary.GetClientDictionaryString(1663117);
                m_RightCurAttrs[i].text = nLingYuLv + "";
            }
            else
            {
                if (vCurData.AttrIdList[i - 1] < 0)
                {
                    if (m_RightAttrs[i].activeSelf)
                    {
                        m_RightAttrs[i].SetActive(false);
                    }
                }
                else
                {
                    m_RightNames[i].text = StrDictionary.GetClientDictionaryString(vCurData.AttrIdList[i - 1]);
                    m_RightCurAttrs[i].text = UIManager.GetAttrValueTxt(vCurData.AttrValueList[i - 1], (EPropertyType)vCurData.AttrIdList[i - 1]);
                    if (!m_RightAttrs[i].activeSelf)
                    {
                        m_RightAttrs[i].SetActive(true);
                    }
                }
            }
        }

        if (mIsFull)
        {
            for (int i = 0; i < m_RightArrows.Length; i++)
            {
                m_RightArrows[i].SetActive(false);
            }
            for (int i = 0; i < m_RightNextAttrs.Length; i++)
            {
                m_RightNextAttrs[i].gameObject.SetActive(false);
            }
            m_RightLevelUpBtn.SetActive(false);
            m_RightFullLevel.SetActive(true);
            return;
        }

        for (int i = 0; i < m_RightNextAttrs.Length; i++)
        {
            if (i == 0)
            {
                int nextLv = nLingYuLv + 1;
                m_RightNextAttrs[i].text = nextLv + "";
            }
            else
            {
                m_RightNextAttrs[i].text = UIManager.GetAttrValueTxt(vNextData.AttrValueList[i - 1], (EPropertyType)vNextData.AttrIdList[i - 1]);
            }
        }
    }

    /// <summary>
    /// Mirrors UpdateLeftMoney, using currency type 29 and m_bRight.
    /// </summary>
    private void UpdateRightMoney()
    {
        long nMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(29);

        int nLingYuLv = GameManager.gameManager.PlayerDataPool.EquipGhostData.HuLingYuLevel;
        int Id = 20000 + nLingYuLv;
        Tab_HuLingBase vCurData = DataInstance<Tab_HuLingBase>.Instance.GetDataById(Id);
        if (null == vCurData)
        {
            return;
        }
        m_LingYuMoney.text = Utils.GetMoneyBigCount(MONEYTYPE.MONEYTYPE_LingYuPoint);
        m_RightCost.text = vCurData.MoneyNum.ToString();

        if (nMoney >= vCurData.MoneyNum)
        {
            //可升级
            m_bRight = true;
            m_RightCost.color = Utils.GetColorByString("DCE3EC", false, 1);
        }
        else
        {
            m_bRight = false;
            m_RightCost.color = Utils.GetColorByString("F93F4C", false, 1);
        }
    }
    #endregion

    /// <summary>
    /// Only the chosen side's attribute rows are redrawn here. Its cost label and affordability
    /// flag change only when Event_UpdateFuLingMoney arrives.
    /// </summary>
    private void OnHuLingLevelUp(bool bIsLingGong)
    {
        if (bIsLingGong)
        {
            UpdateLeftAttr();
            PlayLeftEffect();
        }
        else
        {
            UpdateRightAttr();
            PlayRightEffect();
        }
    }

    private void PlayLeftEffect()
    {
        // Every row root gets the short tip effect, even when its row is hidden. Then the side's
        // own root gets the larger effect with twice the time value.
        for (int i = 0; i < m_LeftEffectRoots.Length; i++)
        {
            DoUpEffect(m_LeftEffectRoots[i], "WS_UI_shuxingtisheng_01_tip", 1000);
        }
        DoUpEffect(m_LingGongEffectRoot, "WS_ui_fuling_04", 2000);
    }

    private void PlayRightEffect()
    {
        for (int i = 0; i < m_RightEffectRoots.Length; i++)
        {
            DoUpEffect(m_RightEffectRoots[i], "WS_UI_shuxingtisheng_01_tip", 1000);
        }
        DoUpEffect(m_LingYuEffectRoot, "WS_ui_fuling_05", 2000);
    }

    private void DoUpEffect(GameObject go, string name, int time = 2000)
    {
        // Prefixes the name with the WSUIeffect folder and tags the effect with EFFECT_UP_WS, so
        // that OnDisable removes it.
        System.Text.StringBuilder _effName = new System.Text.StringBuilder();
        _effName.Remove(0, _effName.Length);
        _effName.Append("WSUIeffect/").Append(name);
        EffectManager.Instance.CreateEffect(_effName.ToString(), go, 0, EFFECT_UP_WS, time, null, false);
    }

    #region 按钮事件
    public void LingGongBtnOnClick()
    {
        // The click sound plays whether or not the request is sent.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        if (m_bLeft)
        {
            // OptType 2 with Param 1 asks for the left-side upgrade, and the right button sends
            // Param 2. This method changes no local state; the panel updates only through the
            // level-up and money events.
            CG_EquipGhost_Ask pMsg = new CG_EquipGhost_Ask();
            pMsg.OptType = 2;
            pMsg.Param = 1;
            NetworkSystem.Instance.SendMessage(pMsg);
        }
        else
        {
            // This tip shows when the last money refresh found the balance too low, or when no
            // refresh has found the current-level row yet.
            MessageTipManager.ShowTips(1662424);
        }
    }

    /// <summary>
    /// Same flow as LingGongBtnOnClick for the right side, using m_bRight, Param 2 and tip 1662425.
    /// </summary>
    public void LingYuBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        if (m_bRight)
        {
            CG_EquipGhost_Ask pMsg = new CG_EquipGhost_Ask();
            pMsg.OptType = 2;
            pMsg.Param = 2;
            NetworkSystem.Instance.SendMessage(pMsg);
        }
        else
        {
            MessageTipManager.ShowTips(1662425);
        }
    }
    #endregion
}
