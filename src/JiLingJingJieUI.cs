/*
 * Shows the player's JiLing JingJieLevel: up to twelve level icons, the level text, the current
 * and next attribute values, and the item cost of the next level. It also sends the level-up
 * request to the server. Awake binds the widgets and then runs Init, which refreshes icons, level
 * label and attributes from the Tab_JiLingJingJie rows. UpdateAttr sets the two cost flags, and
 * OnLevelUpBtnClick reads them to choose one of three actions: send CG_JiLingJingJieLevelUp, show
 * a tip, or ask for confirmation first. On the level-up success event the panel refreshes and
 * plays effects in one effect group, which OnDisable removes.
 */
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class JiLingJingJieUI : ComponentBase
{
    /// <summary>
    /// Read from the player data pool on every access, so each refresh sees the current level and
    /// bag counts.
    /// </summary>
    private JiLingData JiLingData
    {
        get { return GameManager.gameManager.PlayerDataPool.JiLingData; }
    }

    private GameObject[] m_Icons; //精灵精阶指示图标
    private UIItemCtrl m_ItemCtrl;
    private UIItemCtrl m_ItemCtrl2;

    private GameObject m_Quality; //精阶品级
    private GameObject m_ItemTitle;
    private GameObject m_CostGo;
    private GameObject m_MaxGo;
    private GameObject m_RedPoint;
    private GameObject m_RealityMoneyGo;
    private GameObject[] m_AttrEffectPoints; //4个属性特效点
    private GameObject[] m_Arrows;
    private GameObject m_BigEffect;

    private UILabel m_lblLevel; //精灵精阶  1阶（注：当前还没进行精阶）
    private UILabel m_lblMoney1;
    private UILabel m_lblMoney2;

    private UILabel m_lblCurLevel;
    private UILabel m_lblNextLevel;
    private UILabel[] m_lblCurAttr;
    private UILabel[] m_lblNextAttr;
    private UILabel[] m_lblAttrName;

    /// <summary>
    /// Cost flags written by UpdateAttr and read by OnLevelUpBtnClick. They start true and keep
    /// their last value when UpdateAttr returns before the cost check.
    /// </summary>
    private bool m_IsCostEnough = true;
    private bool m_IsBenTiCostEnough = true;

    private string BIG_EFFECT_NAME;
    private string EFFECT_NAME_HENGXIAN;
    private string EFFECT_ITEM_USE;
    /// <summary>
    /// Display flags from Utils for id 15002, set in Awake and passed to every ChangeItem call on
    /// the two item slots.
    /// </summary>
    private int m_BitNum;
    private UICommonTitle m_title;
    /// <summary>
    /// Count of the next level's item in the FenShen bag at the last UpdateAttr. FireEffect uses it
    /// to decide whether the first slot gets a use effect.
    /// </summary>
    private int m_lastHaveCount1;

    private void InitAttr()
    {
        // Array sizes must match the index ranges InitInspector reads: twelve icons from objList 0
        // to 11, four effect points from 19, four arrows from 23, and three labels each from
        // lblList 5, 8 and 11.
        m_Icons = new GameObject[12];
        m_lblCurAttr = new UILabel[3];
        m_lblNextAttr = new UILabel[3];
        m_lblAttrName = new UILabel[3];
        m_AttrEffectPoints = new GameObject[4];
        m_Arrows = new GameObject[4];

        m_IsCostEnough = true;
        m_IsBenTiCostEnough = true;

        BIG_EFFECT_NAME = "WS_UI_ZC_zfshengji_01_tip";
        EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01_tip";
        EFFECT_ITEM_USE = "WS_UI_djshiyong_01_Tip";
    }

    /// <summary>
    /// Binds widgets purely by position in the AttributeList, so the prefab's list order must stay
    /// in step with these indices. It must run after InitAttr, because it fills the arrays created
    /// there.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        var objList = attrList.m_lstGameObj;
        var lblList = attrList.m_lstLabel;
        var btnList = attrList.m_lstUIButton;
        var spList = attrList.m_lstSprite;

        for (int i = 0; i < m_Icons.Length; i++)
        {
            m_Icons[i] = objList[i];
        }

        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(objList[12]);
        m_ItemCtrl2 = CheckAndAddComp<UIItemCtrl>(objList[13]);
        m_title = CheckAndAddComp<UICommonTitle>(objList[14]);
        m_title.Init(613, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_INVALID);
        m_CostGo = objList[15];
        m_MaxGo = objList[16];
        m_RedPoint = objList[17];
        m_RealityMoneyGo = objList[18];

        for (int i = 0; i < m_AttrEffectPoints.Length; i++)
        {
            m_AttrEffectPoints[i] = objList[19 + i];
        }

        for (int i = 0; i < m_Arrows.Length; i++)
        {
            m_Arrows[i] = objList[23 + i];
        }

        m_BigEffect = objList[27];
        m_lblLevel = lblList[0];
        m_lblMoney1 = lblList[1];
        m_lblMoney2 = lblList[2];
        m_lblCurLevel = lblList[3];
        m_lblNextLevel = lblList[4];

        for (int i = 0; i < m_lblCurAttr.Length; i++)
        {
            m_lblCurAttr[i] = lblList[5 + i];
        }

        for (int i = 0; i < m_lblNextAttr.Length; i++)
        {
            m_lblNextAttr[i] = lblList[8 + i];
        }

        for (int i = 0; i < m_lblAttrName.Length; i++)
        {
            m_lblAttrName[i] = lblList[11 + i];
        }

        // The only button this panel wires is the level-up button.
        btnList[0].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
    }

    public override void Awake()
    {
        // The order matters: the flags and arrays exist before binding, and binding happens before
        // Init writes to the labels.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(15002);
        InitAttr();
        InitInspector();
        Init();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Refreshes on every enable, so reopening the panel shows data that changed while it was
        // hidden.
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingJingJieLevelUpSuccess, OnLevelUpSuccess);
        Init();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingJingJieLevelUpSuccess,
            OnLevelUpSuccess);
        // Removes every effect FireEffect created, since they all share this group name.
        EffectManager.Instance.RemoveByGroupName("uieffect_jilingjingjie");
    }

    private void Init()
    {
        UpdateLevelIcon();
        UpdateLevelLabel();
        UpdateAttr();
    }

    private void UpdateLevelIcon()
    {
        // Level 0 is looked up as row 1, so a player with no level yet still sees the first
        // level's text.
        Tab_JiLingJingJie jilingLevelTab =
            DataInstance<Tab_JiLingJingJie>.Instance.GetDataById(
                JiLingData.JingJieLevel == 0 ? 1 : JiLingData.JingJieLevel);
        if (jilingLevelTab == null)
        {
            return;
        }

        if (JiLingData.JingJieLevel == 0)
        {
            for (var i = 0; i < m_Icons.Length; i++)
            {
                m_Icons[i].gameObject.SetActive(false);
            }

            return;
        }

        // The row's Level field sets how many icons are shown. For example, Level 3 gives
        // levelIndex 2, so icons 0 to 2 are active and 3 to 11 hidden. An out-of-range value
        // leaves the icons unchanged.
        int levelIndex = jilingLevelTab.Level - 1;
        if (levelIndex < 0 || levelIndex >= m_Icons.Length)
        {
            return;
        }

        for (var i = 0; i < m_Icons.Length; i++)
        {
            if (i <= levelIndex)
            {
                m_Icons[i].gameObject.SetActive(true);
                continue;
            }

            m_Icons[i].gameObject.SetActive(false);
        }
    }

    private void UpdateLevelLabel()
    {
        Tab_JiLingJingJie jilingLevelTab =
            DataInstance<Tab_JiLingJingJie>.Instance.GetDataById(
                JiLingData.JingJieLevel == 0 ? 1 : JiLingData.JingJieLevel);
        if (jilingLevelTab == null)
        {
            return;
        }

        UIManager.SetLabel(m_lblLevel, jilingLevelTab.Info);
    }

    private void FireEffect()
    {
        // Uses the actual level with no mapping from 0, so no effect plays when no row exists for
        // it.
        Tab_JiLingJingJie jilingLevelTab =
            DataInstance<Tab_JiLingJingJie>.Instance.GetDataById(JiLingData.JingJieLevel);
        if (jilingLevelTab == null)
        {
            return;
        }

        // Pooled builders assemble "WSUIeffect/" plus the effect name, and each one is recycled as
        // soon as its string is taken.
        StringBuilder strb = MyStrBuilder.Get();
        strb.Append("WSUIeffect/");
        strb.Append(EFFECT_ITEM_USE);
        string effName = strb.ToString();
        MyStrBuilder.Recycle(strb);

        // When the second material was shown, the second slot always gets the effect. The first
        // slot gets it only if the player held some of the first item. Otherwise only the first
        // slot plays it.
        if (m_RealityMoneyGo.activeSelf)
        {
            if (m_lastHaveCount1 > 0)
            {
                EffectManager.Instance.CreateEffect(effName, m_ItemCtrl.gameObject, -1, "uieffect_jilingjingjie",
                    1000);
            }

            EffectManager.Instance.CreateEffect(effName, m_ItemCtrl2.gameObject, -1, "uieffect_jilingjingjie", 1000);
        }
        else
        {
            EffectManager.Instance.CreateEffect(effName, m_ItemCtrl.gameObject, -1, "uieffect_jilingjingjie", 1000);
        }

        strb = MyStrBuilder.Get();
        strb.Append("WSUIeffect/");
        strb.Append(BIG_EFFECT_NAME);
        effName = strb.ToString();
        MyStrBuilder.Recycle(strb);
        EffectManager.Instance.CreateEffect(effName, m_BigEffect, -1, "uieffect_jilingjingjie", 1000);

        strb = MyStrBuilder.Get();
        strb.Append("WSUIeffect/");
        strb.Append(EFFECT_NAME_HENGXIAN);
        effName = strb.ToString();
        MyStrBuilder.Recycle(strb);

        // One effect per attribute point. These calls pass 0 as the third argument, where the
        // others pass -1.
        for (int i = 0; i < m_AttrEffectPoints.Length; i++)
        {
            EffectManager.Instance.CreateEffect(effName, m_AttrEffectPoints[i], 0, "uieffect_jilingjingjie", 1000);
        }
    }

    private void UpdateAttr()
    {
        Tab_JiLingJingJie jilingLevelTab =
            DataInstance<Tab_JiLingJingJie>.Instance.GetDataById(JiLingData.JingJieLevel == 0
                ? 1
                : JiLingData.JingJieLevel);
        if (jilingLevelTab == null)
        {
            return;
        }

        // The next row is level + 1. At level 0, both the current and next lookups resolve to row
        // 1.
        Tab_JiLingJingJie jilingNextLevelTab =
            DataInstance<Tab_JiLingJingJie>.Instance.GetDataById(JiLingData.JingJieLevel + 1);
        // With no next row the panel is at its last level. It shows the current info alone, moves
        // the labels to x = 60, and hides the next-value labels, arrows and cost area in favour of
        // the max marker.
        if (jilingNextLevelTab == null)
        {
            UIManager.SetLabel(m_lblCurLevel, jilingLevelTab.Info);
            m_lblCurLevel.transform.localPosition = new Vector3(60, 0, 0f);
            m_lblNextLevel.gameObject.SetActive(false);

            for (int i = 0; i < jilingLevelTab.AttrIDList.Count; i++)
            {
                int attrId = jilingLevelTab.AttrIDList[i];
                int attrValue = jilingLevelTab.AttrValueList[i];
                // Slots with a negative attribute id are skipped and keep their old text. The loop
                // assumes AttrIDList has at most three entries, the length of the label arrays.
                if (attrId >= 0)
                {
                    UIManager.SetLabel(m_lblAttrName[i], $"{StrDictionary.GetClientDictionaryString(attrId)}:");
                    UIManager.SetLabel(m_lblCurAttr[i], attrValue.ToString());
                    m_lblNextAttr[i].gameObject.SetActive(false);
                    m_lblCurAttr[i].transform.localPosition = new Vector3(60, 0, 0f);
                }
            }

            for (int i = 0; i < m_Arrows.Length; i++)
            {
                m_Arrows[i].SetActive(false);
            }

            m_CostGo.SetActive(false);
            m_MaxGo.SetActive(true);
            m_RedPoint.SetActive(false);
            return;
        }

        int itemId = jilingNextLevelTab.ItemID;
        int itemCount = jilingNextLevelTab.ItemCount;
        // An invalid cost row returns before the cost widgets or flags are touched.
        if (itemId < 0 || itemCount <= 0)
        {
            return;
        }

        int itemId1 = jilingLevelTab.RealityItemID;
        if (itemId1 < 0)
        {
            return;
        }

        m_CostGo.SetActive(true);
        m_MaxGo.SetActive(false);

        CItem item = new CItem();
        item.ItemId = itemId;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        int count1 = JiLingData.GetCountInFenShenBag(itemId);
        m_lastHaveCount1 = count1;
        // This is the shortfall the second item must cover. For example, itemCount 5 and count1 2
        // give needCount1 3: the first label reads 2/5 and the second reads count2/3.
        int needCount1 = itemCount - count1;
        if (needCount1 > 0)
        {
            m_IsCostEnough = false;
            m_RedPoint.SetActive(false);

            CItem item2 = new CItem();
            item2.ItemId = itemId1;
            m_ItemCtrl2.ChangeItem(item2, m_BitNum);
            m_ItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();

            m_RealityMoneyGo.SetActive(true);
            UIManager.SetLabel(m_lblMoney1, $"[F93F4C]{count1}[-][FBFFFF]/{itemCount}[-]");
            // The second item is counted in the main backpack, while the first was counted in the
            // FenShen bag.
            int count2 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId1);
            if (count2 < needCount1)
            {
                m_IsBenTiCostEnough = false;
                UIManager.SetLabel(m_lblMoney2, $"[F93F4C]{count2}[-][FBFFFF]/{needCount1}[-]");
            }
            else
            {
                m_IsBenTiCostEnough = true;
                UIManager.SetLabel(m_lblMoney2, $"[34BA45]{count2}[-][FBFFFF]/{needCount1}[-]");
            }
        }
        else
        {
            // With enough of the first item, the second cost is hidden and the red point is shown.
            m_IsCostEnough = true;
            m_RealityMoneyGo.SetActive(false);
            UIManager.SetLabel(m_lblMoney1, $"[34BA45]{count1}[-][FBFFFF]/{itemCount}[-]");
            m_RedPoint.SetActive(true);
        }

        //1.当前没有精阶,则显示精阶对应的属性
        if (JiLingData.JingJieLevel == 0)
        {
            UIManager.SetLabel(m_lblCurLevel, jilingLevelTab.Info);
            m_lblNextLevel.gameObject.SetActive(false);

            // At level 0 only row 1's values are shown, with no increase and no arrows, because
            // row 1 is both current and next here.
            for (int i = 0; i < jilingLevelTab.AttrIDList.Count; i++)
            {
                int attrId = jilingLevelTab.AttrIDList[i];
                int attrValue = jilingLevelTab.AttrValueList[i];
                if (attrId >= 0)
                {
                    UIManager.SetLabel(m_lblAttrName[i], $"{StrDictionary.GetClientDictionaryString(attrId)}:");
                    UIManager.SetLabel(m_lblCurAttr[i], attrValue.ToString());
                    m_lblNextAttr[i].gameObject.SetActive(false);
                }
            }

            for (int i = 0; i < m_Arrows.Length; i++)
            {
                m_Arrows[i].SetActive(false);
            }

            return;
        }

        //表示当前已经存在精阶等级(>0),有下一个进阶等级
        UIManager.SetLabel(m_lblCurLevel, jilingLevelTab.Info);
        UIManager.SetLabel(m_lblNextLevel, jilingNextLevelTab.Info);
        m_lblNextLevel.gameObject.SetActive(true);

        // Shows each gain as the next value minus the current one. For example, 100 then 150 shows
        // "+50". The next row's lists must be at least as long as the current row's.
        for (int i = 0; i < jilingLevelTab.AttrIDList.Count; i++)
        {
            int attrId = jilingLevelTab.AttrIDList[i];
            int attrValue = jilingLevelTab.AttrValueList[i];
            int nexAttrId = jilingNextLevelTab.AttrIDList[i];
            int nexAttrValue = jilingNextLevelTab.AttrValueList[i];
            if (attrId >= 0 && nexAttrId >= 0)
            {
                UIManager.SetLabel(m_lblAttrName[i], $"{StrDictionary.GetClientDictionaryString(attrId)}:");
                UIManager.SetLabel(m_lblCurAttr[i], attrValue.ToString());
                UIManager.SetLabel(m_lblNextAttr[i],
                    $"+{(nexAttrValue - attrValue).ToString()}");
                m_lblNextAttr[i].gameObject.SetActive(true);
            }
        }

        for (int i = 0; i < m_Arrows.Length; i++)
        {
            if (!m_Arrows[i].activeSelf)
                m_Arrows[i].SetActive(true);
        }
    }

    /// <summary>
    /// FireEffect runs before UpdateAttr so it still sees m_RealityMoneyGo and m_lastHaveCount1 as
    /// they were for the cost just paid.
    /// </summary>
    private void OnLevelUpSuccess()
    {
        UpdateLevelIcon();
        UpdateLevelLabel();
        FireEffect();
        UpdateAttr();
    }

    /// <summary>
    /// If the first item suffices, the request is sent at once. If both items fall short, a tip is
    /// shown and nothing is sent. If the stored confirm flag is set, it sends without asking.
    /// Otherwise a confirmation box appears, and its OK callback sends.
    /// </summary>
    private void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        bool checkShow = GameManager.gameManager.PlayerDataPool.JilLingJingJieLevelUpIsCheck;
        if (m_IsCostEnough)
        {
            //材料足够
            SendJingJieMessage();
        }
        else
        {
            if (!m_IsBenTiCostEnough)
            {
                //丝带道具与本体都不足够
                MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30050100));
                return;
            }

            if (checkShow)
            {
                SendJingJieMessage();
                return;
            }

            //丝带材料不足，则显示本体材料消耗
            string tip1 = StrDictionary.GetClientDictionaryString(30050200);
            string cancel = StrDictionary.GetClientDictionaryString(11415);
            MessageBoxLogic.OpenOptionOkCancelBox(tip1, null,
                SetIsJingJieEnough, null, cancel, NGUIText.Alignment.Center, -1,
                -1,StrDictionary.GetClientDictionaryString(2010013), StrDictionary.GetClientDictionaryString(2010014));
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
    }

    /// <summary>
    /// The box's value is stored as the skip-confirmation flag when present. The request is sent
    /// either way.
    /// </summary>
    private void SetIsJingJieEnough(object vObj)
    {
        if (vObj != null)
        {
            var isKnowCost = System.Convert.ToBoolean(vObj);
            GameManager.gameManager.PlayerDataPool.JilLingJingJieLevelUpIsCheck = isKnowCost;
        }

        SendJingJieMessage();
    }

    /// <summary>
    /// The message carries no fields, so the server acts on its own copy of the player's state.
    /// </summary>
    private void SendJingJieMessage()
    {
        //发送精阶消息
        CG_JiLingJingJieLevelUp msg = new CG_JiLingJingJieLevelUp();
        NetworkSystem.Instance.SendMessage(msg);
    }
}
