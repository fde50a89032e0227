/*
 * Drives a three-tab upgrade panel, with tabs numbered 1 to 3, that has two modes, chosen by
 * bGongMing: level-up and GongMing. Awake wires the widgets and buttons by fixed list indices and
 * builds the initial red points and tab effects. It then draws tab 1 through UpdateBaseAttr, which
 * is the single redraw path. Tab clicks, mode switches and the two registered events all funnel
 * into UpdateBaseAttr. It stores the chosen tab in m_LeftIndex, reads the current and next table
 * rows at mType * 10000 + level, and finishes with the matching red-point update. The level-up and
 * JiHuo buttons send CG_JiLingQiLingLevelUp with type 1 or 2 for the selected tab.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class JiLingQiLingUILogic : ComponentBase
{
    #region Private Enum

    /// <summary>
    /// Values 1 to 3 follow the same numbering as m_LeftIndex and the mType arguments used below.
    /// </summary>
    private enum QiLingType
    {
        QLWeapon = 1,
        QLArmor = 2,
        QLJewelry = 3,
    }

    #endregion

    #region Private Field

    private UICommonTitle m_UITitle;

    private GameObject m_BaseAttr;
    private GameObject m_LegendAttr;
    private GameObject m_OpenObj;
    private GameObject m_ItemObj;
    private GameObject m_LevelBtnNoSelect;
    private GameObject m_LevelUpSelect;
    private GameObject m_GongMingNoSelect;
    private GameObject m_GongMingSelect;
    private GameObject m_DecRedPoint;
    private GameObject m_LevelUpRedPoint;
    private GameObject m_GongMingRedPoint;
    private GameObject m_QiLingTabRedPoint;
    private GameObject m_GongMingTabRedPoint;
    private GameObject m_BaseEffectPoint;
    private GameObject m_LenEffectPoint;
    private GameObject m_LeftUpEffect;
    private GameObject m_GongMingMaxSprite;
    private GameObject m_LevelUpNeed;

    private UILabel m_Level1;
    private UILabel m_Level2;
    private UILabel m_Level3;
    private UILabel m_BaseNeedCount;
    private UILabel m_BaseType1;
    private UILabel m_BaseType2;
    private UILabel m_LengAttr1;
    private UILabel m_LengAttr2;
    private UILabel m_GongMingNeedCount;
    private UILabel m_GongMingBagNeedCount;

    private UISprite m_Sprite;

    private UIButton m_LevelBtn;
    private UIButton m_GongMingBtn;
    private UIButton m_AttrBtn;
    private string m_LevelBtnCaption;

    private UILabel[] m_AttrLevel;
    private UILabel[] m_AttrNextValue;
    private UILabel[] m_LengAttrLevel;
    private UILabel[] m_LengAttrNextValue;

    /// <summary>
    /// Selected tab, 1 to 3; the per-tab arrays are read at m_LeftIndex - 1, so 0 or values above 3
    /// would index out of range.
    /// </summary>
    private int m_LeftIndex = 1;

    /// <summary>
    /// One background effect holder per tab, filled in InitAttr from the "Effect" child of the
    /// first three buttons.
    /// </summary>
    private GameObject[] m_BgObj = new GameObject[3];
    private GameObject[] m_LeftRedPoint;

    /// <summary>
    /// Computed once in Awake and passed to every ChangeItem call on m_Item.
    /// </summary>
    private int m_BitNum;

    private UIItemCtrl m_Item;

    private GameObject itemRoot01;
    /// <summary>
    /// True while the GongMing mode is shown; UpdateBaseAttr, UpdateEffect and InitRedPoint branch
    /// on it, so it must be set before they run.
    /// </summary>
    private bool bGongMing;
    private bool bEnough;
    private List<int> nAllAttr;
    private List<long> nAllAttrNum;

    /// <summary>
    /// Looked up again on every access rather than cached, so it always reflects the player data
    /// pool at call time.
    /// </summary>
    private JiLingData mJiLingData => GameManager.gameManager.PlayerDataPool.JiLingData;

    #endregion

    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            // Only created when missing, so running Awake again does not add a second node.
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        // Order matters: InitAttr fills the widget fields that InitArry, InitRedPoint and
        // UpdateBaseAttr read, so it has to run first.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(15000);
        InitAttr();
        InitArry();
        InitRedPoint();
        UpdateLeftEffect();
        UpdateBaseAttr(m_LeftIndex);

        // Registers the event handlers directly from Awake, using the same registration code that
        // OnEnable runs.
        OnEnable();
    }

    #region Event

    public override void OnEnable()
    {
        // Both events pass a tab index, and both handlers redraw that tab, so an event can switch
        // the selected tab.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JLUpdateQiLing, LevelUp);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JLUpdateQiLingMoney, UpdateMoney);
    }

    public override void OnDisable()
    {
        // Unregisters with the same delegates that OnEnable added, so the handlers stop running
        // while the component is disabled.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JLUpdateQiLing, LevelUp);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JLUpdateQiLingMoney, UpdateMoney);
    }
    
    #endregion

    #region InitUI

    private void InitAttr()
    {
        var tAttr = GetAttrList();
        // The list indices below are fixed positions in the prefab's attribute lists; reordering
        // those lists in the prefab breaks this mapping.
        m_UITitle = CheckAndAddComp<UICommonTitle>(tAttr.m_lstGameObj[0]);
        m_UITitle.Init(614, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO);
        m_BaseAttr = tAttr.m_lstGameObj[1];
        m_LegendAttr = tAttr.m_lstGameObj[2];
        m_OpenObj = tAttr.m_lstGameObj[3];
        m_ItemObj = tAttr.m_lstGameObj[4];
        m_LevelBtnNoSelect = tAttr.m_lstGameObj[5];
        m_LevelUpSelect = tAttr.m_lstGameObj[6];
        m_GongMingNoSelect = tAttr.m_lstGameObj[7];
        m_GongMingSelect = tAttr.m_lstGameObj[8];
        m_DecRedPoint = tAttr.m_lstGameObj[10];
        m_LevelUpRedPoint = tAttr.m_lstGameObj[11];
        m_GongMingRedPoint = tAttr.m_lstGameObj[12];
        m_QiLingTabRedPoint = tAttr.m_lstGameObj[13];
        m_GongMingTabRedPoint = tAttr.m_lstGameObj[14];
        m_BaseEffectPoint = tAttr.m_lstGameObj[15];
        m_LenEffectPoint = tAttr.m_lstGameObj[16];
        m_LeftUpEffect = tAttr.m_lstGameObj[17];
        m_GongMingMaxSprite = tAttr.m_lstGameObj[18];
        m_LevelUpNeed = tAttr.m_lstGameObj[19];
        m_Level1 = tAttr.m_lstLabel[0];
        m_Level2 = tAttr.m_lstLabel[1];
        m_Level3 = tAttr.m_lstLabel[2];
        m_BaseNeedCount = tAttr.m_lstLabel[3];
        m_BaseType1 = tAttr.m_lstLabel[4];
        m_BaseType2 = tAttr.m_lstLabel[5];
        m_LengAttr1 = tAttr.m_lstLabel[6];
        m_LengAttr2 = tAttr.m_lstLabel[7];

        m_GongMingNeedCount = m_ItemObj.transform.Find("ItemRoot/NeedCount/Label").GetComponent<UILabel>();
        m_GongMingBagNeedCount = m_ItemObj.transform.Find("ItemRoot/NeedCount2/Label").GetComponent<UILabel>();

        m_Sprite = tAttr.m_lstSprite[0];
        m_LevelBtn = tAttr.m_lstUIButton[7];
        m_GongMingBtn = tAttr.m_lstUIButton[8];
        m_AttrBtn = tAttr.m_lstUIButton[3];
        // Button indices 0–2 select a tab, 3 opens attribute info, 4 and 5 switch mode, 6 opens
        // decompose, 7 levels up and 8 runs JiHuo.
        tAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(WeaponBtnOnClick));
        tAttr.m_lstUIButton[1].onClick.Add(new EventDelegate(AromorBtnOnClick));
        tAttr.m_lstUIButton[2].onClick.Add(new EventDelegate(JewelryBtnOnClick));
        tAttr.m_lstUIButton[3].onClick.Add(new EventDelegate(AttrInfoBtnOnClick));
        tAttr.m_lstUIButton[4].onClick.Add(new EventDelegate(ChangeQiLingBtnOnClick));
        tAttr.m_lstUIButton[5].onClick.Add(new EventDelegate(ChangeGongMingBtnOnClick));
        tAttr.m_lstUIButton[6].onClick.Add(new EventDelegate(DecomposeBtnOnClick));
        tAttr.m_lstUIButton[7].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        tAttr.m_lstUIButton[8].onClick.Add(new EventDelegate(JiHuoBtnOnClick));
        // The first three buttons are the tab buttons, so each one provides the tab's "Effect" and
        // "RedPoint" children.
        for (int i = 0; i < 3; i++)
        {
            m_BgObj[i] = tAttr.m_lstUIButton[i].transform.Find("Effect").gameObject;
        }

        m_LeftRedPoint = new GameObject[3];
        for (int i = 0; i < m_LeftRedPoint.Length; ++i)
        {
            m_LeftRedPoint[i] = tAttr.m_lstUIButton[i].transform.Find("RedPoint").gameObject;
        }
    }

    private void InitArry()
    {   
        // Each group holds three labels, Attr1 to Attr3: slot 0 is the level, slot 1 is the first
        // attribute's flat value, and slot 2 is the second attribute's percentage.
        m_AttrLevel = new UILabel[3];
        m_AttrLevel[0] = m_BaseAttr.transform.Find("Attr1/Level").GetComponent<UILabel>();
        m_AttrLevel[1] = m_BaseAttr.transform.Find("Attr2/Level").GetComponent<UILabel>();
        m_AttrLevel[2] = m_BaseAttr.transform.Find("Attr3/Level").GetComponent<UILabel>();
        m_AttrNextValue = new UILabel[3];
        m_AttrNextValue[0] = m_BaseAttr.transform.Find("Attr1/NextValue").GetComponent<UILabel>();
        m_AttrNextValue[1] = m_BaseAttr.transform.Find("Attr2/NextValue").GetComponent<UILabel>();
        m_AttrNextValue[2] = m_BaseAttr.transform.Find("Attr3/NextValue").GetComponent<UILabel>();
        m_LengAttrLevel = new UILabel[3];
        m_LengAttrLevel[0] = m_LegendAttr.transform.Find("Attr1/Level").GetComponent<UILabel>();
        m_LengAttrLevel[1] = m_LegendAttr.transform.Find("Attr2/Level").GetComponent<UILabel>();
        m_LengAttrLevel[2] = m_LegendAttr.transform.Find("Attr3/Level").GetComponent<UILabel>();
        m_LengAttrNextValue = new UILabel[3];
        m_LengAttrNextValue[0] = m_LegendAttr.transform.Find("Attr1/NextValue").GetComponent<UILabel>();
        m_LengAttrNextValue[1] = m_LegendAttr.transform.Find("Attr2/NextValue").GetComponent<UILabel>();
        m_LengAttrNextValue[2] = m_LegendAttr.transform.Find("Attr3/NextValue").GetComponent<UILabel>();
        m_Item = CheckAndAddComp<UIItemCtrl>(m_ItemObj.transform.Find("ItemRoot/SquareItemBig").gameObject);

        for (int i = 0; i < m_BgObj.Length; i++)
        {
            // An effect is added only if the holder is still empty, which keeps repeated
            // initialisation from stacking effects.
            if (m_BgObj[i].transform.childCount < 1)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_JLqiling_01", m_BgObj[i].gameObject, 0,
                    "WS_UI_JLqiling_01");
            }
        }
    }
    
    #endregion

    #region EventLogic

    private void UpdateMoney(int index)
    {
        // Fired for money changes; redraws with the event's index so the cost colouring uses the
        // new balance.
        UpdateBaseAttr(index);
    }

    private void LevelUp(int index)
    {
        UpdateBaseAttr(index);
        // After a level-up the panel is redrawn before UpdateEffect plays the effects for
        // whichever mode is active.
        UpdateEffect();
    }

    #endregion

    #region AboutQiLing

    /// <summary>
    /// Sets the selected tab, refreshes its background effect, then fills either the level-up or
    /// the GongMing panel from the two table rows for this tab.
    /// </summary>
    private void UpdateBaseAttr(int mType)
    {
        m_LeftIndex = mType;
        UpdateLeftEffect();
        if (!bGongMing)
        {
            // The three header labels always show all three tabs' levels, whichever tab is
            // selected.
            UIManager.SetLabel(m_Level1, StrDictionary.GetClientDictionaryString(30050055, mJiLingData.GetQLLevelUpLevel(1)));
            UIManager.SetLabel(m_Level2, StrDictionary.GetClientDictionaryString(30050056, mJiLingData.GetQLLevelUpLevel(2)));
            UIManager.SetLabel(m_Level3, StrDictionary.GetClientDictionaryString(30050057, mJiLingData.GetQLLevelUpLevel(3)));

            // At level 0 the next-value column stays hidden even if a next row exists; the display
            // then falls back to the level 1 row.
            if (mJiLingData.GetQLLevelUpLevel(mType) == 0)
            {
                for (int i = 0; i < m_AttrNextValue.Length; i++)
                {
                    m_AttrNextValue[i].gameObject.SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < m_AttrNextValue.Length; i++)
                {
                    m_AttrNextValue[i].gameObject.SetActive(true);
                }
            }

            // Example: type 2 at level 5 reads row 20005 and next row 20006; type 2 at level 0
            // reads row 20001.
            var tCurrentLevel = mJiLingData.GetQLLevelUpLevel(mType) == 0 ? 1 : mJiLingData.GetQLLevelUpLevel(mType);
            var tCurrentLevelData =
                DataInstance<Tab_JiLingQiLingLevelUp>.Instance.GetDataById(mType * 10000 + tCurrentLevel);
            if (tCurrentLevelData == null)
            {
                // With no row for the current level, the method returns before the red points and
                // the level button are refreshed.
                LogModule.ErrorLog("!!!error!!!");
                return;
            }

            UIManager.SetLabel(m_AttrLevel[0], tCurrentLevel.ToString());
            UIManager.SetLabel(m_AttrLevel[1], tCurrentLevelData.AttrValueList[0].ToString());
            // The second value is stored in units of 1/10000, so 250 becomes 2.5 and is shown as
            // "2.5%".
            UIManager.SetLabel(m_AttrLevel[2], (tCurrentLevelData.AttrValueList[1] / 10000f * 100).ToString() + "%");

            UIManager.SetLabel(m_BaseType1,
                StrDictionary.GetClientDictionaryString(tCurrentLevelData.AttrIDList[0]) + ":");
            UIManager.SetLabel(m_BaseType2,
                StrDictionary.GetClientDictionaryString(tCurrentLevelData.AttrIDList[1]) + ":");

            var tNextLevelData =
                DataInstance<Tab_JiLingQiLingLevelUp>.Instance.GetDataById(mType * 10000 + tCurrentLevel + 1);

            if (tNextLevelData != null)
            {
                UIManager.SetLabel(m_AttrNextValue[0], (tCurrentLevel + 1).ToString());
                // Shows the gain rather than the total, for example a current 500 and a next 600
                // give "+100".
                UIManager.SetLabel(m_AttrNextValue[1],
                    "+" + (tNextLevelData.AttrValueList[0] - tCurrentLevelData.AttrValueList[0]));
                UIManager.SetLabel(m_AttrNextValue[2],
                    "+" + (tNextLevelData.AttrValueList[1] / 10000f * 100 -
                           tCurrentLevelData.AttrValueList[1] / 10000f * 100) + "%");

                // The attribute names are overwritten with the next row's names, so when a next
                // row exists they come from it.
                UIManager.SetLabel(m_BaseType1,
                    StrDictionary.GetClientDictionaryString(tNextLevelData.AttrIDList[0]) + ":");
                UIManager.SetLabel(m_BaseType2,
                    StrDictionary.GetClientDictionaryString(tNextLevelData.AttrIDList[1]) + ":");

                //材料对应类型
                int valueType = -1;
                string spriteName = "";
                // Picks the money type and cost icon for this tab; for an mType outside 1 to 3 the
                // money type stays -1 and the sprite name stays empty.
                switch (mType)
                {
                    case 1:
                        valueType = 58;
                        spriteName = "gold_001";
                        break;
                    case 2:
                        valueType = 59;
                        spriteName = "gold_002";
                        break;
                    case 3:
                        valueType = 60;
                        spriteName = "gold_003";
                        break;
                }

                var tOwendCount =
                    GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(valueType);

                // Colours the cost label by comparing the owned money of this type with the next
                // row's CostValue.
                mJiLingData.SetNeedCountColor(m_BaseNeedCount, tOwendCount, tNextLevelData.CostValue);

                m_Sprite.spriteName = spriteName;
            }
            else
            {
                // At max level there is no next row, so the whole next-value column is hidden.
                for (int i = 0; i < m_AttrNextValue.Length; i++)
                {
                    m_AttrNextValue[i].transform.gameObject.SetActive(false);
                }
            }

            // A null row here means max level; UpdateQiLingRed then disables the button and
            // changes its caption.
            UpdateQiLingRed(tNextLevelData);
            return;
        }
        else
        {
            // The GongMing level is tracked separately from the level-up level and uses its own
            // table with the same ID scheme.
            int tLevel = mJiLingData.GetQLGongMingLevel(mType);

            UIManager.SetLabel(m_Level1, StrDictionary.GetClientDictionaryString(30050058, mJiLingData.GetQLGongMingLevel(1)));
            UIManager.SetLabel(m_Level2, StrDictionary.GetClientDictionaryString(30050059, mJiLingData.GetQLGongMingLevel(2)));
            UIManager.SetLabel(m_Level3, StrDictionary.GetClientDictionaryString(30050060, mJiLingData.GetQLGongMingLevel(3)));
            if (tLevel == 0)
            {
                for (int i = 0; i < m_LengAttrNextValue.Length; i++)
                {
                    m_LengAttrNextValue[i].gameObject.SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < m_LengAttrNextValue.Length; i++)
                {
                    m_LengAttrNextValue[i].gameObject.SetActive(true);
                }
            }
            // A level of 0 is shown as level 1, matching the level-up branch.
            if (tLevel <= 0)
            {
                tLevel = 1;
            }
            Tab_JiLingQiLingGongMing _cur =
                DataInstance<Tab_JiLingQiLingGongMing>.Instance.GetDataById(mType * 10000 + tLevel);
            if (_cur == null)
            {
                LogModule.ErrorLog("!!!!!!!!!QiLingDataList[i].StrengthenLevel==0!!!!");
                return;
            }

            UIManager.SetLabel(m_LengAttrLevel[0], tLevel.ToString());
            UIManager.SetLabel(m_LengAttrLevel[1], _cur.AttrValueList[0].ToString());
            UIManager.SetLabel(m_LengAttrLevel[2], (_cur.AttrValueList[1] / 10000f * 100).ToString() + "%");

            UIManager.SetLabel(m_LengAttr1, StrDictionary.GetClientDictionaryString(_cur.AttrIDList[0]) + ":");
            UIManager.SetLabel(m_LengAttr2, StrDictionary.GetClientDictionaryString(_cur.AttrIDList[1]) + ":");

            Tab_JiLingQiLingGongMing tNextLevelData =
                DataInstance<Tab_JiLingQiLingGongMing>.Instance.GetDataById(mType * 10000 + tLevel + 1);
            if (tNextLevelData != null)
            {
                UIManager.SetLabel(m_LengAttrNextValue[0], (tLevel + 1).ToString());
                UIManager.SetLabel(m_LengAttrNextValue[1],
                    "+" + (tNextLevelData.AttrValueList[0] - _cur.AttrValueList[0]));
                UIManager.SetLabel(m_LengAttrNextValue[2],
                    "+" + (tNextLevelData.AttrValueList[1] / 10000f * 100 - _cur.AttrValueList[1] / 10000f * 100) +
                    "%");

                UIManager.SetLabel(m_LengAttr1,
                    StrDictionary.GetClientDictionaryString(tNextLevelData.AttrIDList[0]) + ":");
                UIManager.SetLabel(m_LengAttr2,
                    StrDictionary.GetClientDictionaryString(tNextLevelData.AttrIDList[1]) + ":");

                // Builds a bare item holding only the next row's ItemID so the icon can show the
                // required material.
                Games.Item.CItem tFenshenBag = new Games.Item.CItem();
                tFenshenBag.ItemId = tNextLevelData.ItemID;
                m_Item.ChangeItem(tFenshenBag, m_BitNum);
                m_Item.SetBtnOnClickNoneBtnAndNoneGetPath();
                // Two owned counts are shown against the same ItemCount: the next row's item
                // counted by GetCountInFenShenBag, and the current row's RealityItemID counted in
                // the backpack.
                int tOwendCount = mJiLingData.GetCountInFenShenBag(tNextLevelData.ItemID);
                int tOwendCountBag = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                    _cur.RealityItemID);

                mJiLingData.SetNeedCountColor(m_GongMingNeedCount, tOwendCount, tNextLevelData.ItemCount);
                mJiLingData.SetNeedCountColor(m_GongMingBagNeedCount, tOwendCountBag, tNextLevelData.ItemCount);

                // bEnough is only ever set here, and only to true; no code shown reads it.
                if (tOwendCount >= tNextLevelData.ItemCount)
                {
                    bEnough = true;
                }
            }
            //满级
            else
            {
                // In this branch tNextLevelData is always null, so the max sprite is shown and the
                // item area hidden; UpdateGongMingRed then sets the same two objects again.
                m_GongMingMaxSprite.SetActive(tNextLevelData == null);
                m_ItemObj.SetActive(tNextLevelData != null);
                for (int i = 0; i < m_LengAttrNextValue.Length; i++)
                {
                    m_LengAttrNextValue[i].transform.gameObject.SetActive(false);
                }
            }

            UpdateGongMingRed(tNextLevelData);
        }
    }


    /// <summary>
    /// 红点
    /// </summary>
    private void UpdateQiLingRed(Tab_JiLingQiLingLevelUp vNextLevel)
    {
        // With no next row, the cost area is hidden and the button is disabled.
        m_LevelUpNeed.SetActive(vNextLevel != null);
        m_LevelBtn.isEnabled = (vNextLevel != null);
        var tBtnLabel = m_LevelBtn.transform.Find("Label").GetComponent<UILabel>();
        // The prefab's own caption is stored the first time, so it can be restored after the
        // max-level caption from dictionary entry 2030005 has replaced it.
        if (m_LevelBtnCaption == null)
        {
            m_LevelBtnCaption = tBtnLabel.text;
        }
        if (vNextLevel == null)
        {
            UIManager.SetLabel(tBtnLabel,
                StrDictionary.GetClientDictionaryString(2030005));
        }
        else
        {
            UIManager.SetLabel(tBtnLabel, m_LevelBtnCaption);
        }

        m_LevelUpRedPoint.SetActive(mJiLingData.QlLeftRedPoint(m_LeftIndex));
        m_QiLingTabRedPoint.SetActive(mJiLingData.QlLeftRedPoint(m_LeftIndex));
        m_LeftRedPoint[m_LeftIndex - 1].SetActive(mJiLingData.QlLeftRedPoint(m_LeftIndex));

        // Runs after the single-tab assignment above and sets all three tab red points from
        // QlLeftRedPoint.
        for (int i = 0; i < m_LeftRedPoint.Length; ++i)
        {
            m_LeftRedPoint[i].gameObject.SetActive(mJiLingData.QlLeftRedPoint(i + 1));
        }
    }

    private void UpdateGongMingRed(Tab_JiLingQiLingGongMing vNextLevel)
    {
        // At GongMing max level the JiHuo button is hidden instead of disabled, and the max sprite
        // takes the item area's place.
        m_GongMingBtn.gameObject.SetActive(vNextLevel != null);
        m_GongMingMaxSprite.SetActive(vNextLevel == null);
        m_ItemObj.SetActive(vNextLevel != null);
        m_GongMingRedPoint.SetActive(mJiLingData.QlGongMingLeftRedPoint(m_LeftIndex));
        m_GongMingTabRedPoint.SetActive(mJiLingData.QlGongMingLeftRedPoint(m_LeftIndex));
        m_LeftRedPoint[m_LeftIndex - 1].SetActive(mJiLingData.QlGongMingLeftRedPoint(m_LeftIndex));

        // Once the GongMing panel is drawn, the tab red points reflect GongMing readiness instead
        // of level-up readiness.
        for (int i = 0; i < m_LeftRedPoint.Length; ++i)
        {
            m_LeftRedPoint[i].gameObject.SetActive(mJiLingData.QlGongMingLeftRedPoint(i + 1));
        }
    }

    /// <summary>
    /// 界面特效
    /// </summary>
    private void UpdateEffect()
    {
        // Plays the attribute-gain effect on every child of the effect point for the visible mode,
        // then one extra effect on m_LeftUpEffect.
        if (bGongMing)
        {
            for (int j = 0; j < m_LenEffectPoint.transform.childCount; j++)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shuxingtisheng_01_tip",
                    m_LenEffectPoint.transform.GetChild(j).transform.gameObject, 0,
                    "WS_UI_shuxingtisheng_01_tip", 1000);
            }
        }
        else
        {
            for (int j = 0; j < m_BaseEffectPoint.transform.childCount; j++)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shuxingtisheng_01_tip",
                    m_BaseEffectPoint.transform.GetChild(j).transform.gameObject, 0,
                    "WS_UI_shuxingtisheng_01_tip", 1000);
            }
        }

        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_zfshengji_01_tip", m_LeftUpEffect, 0,
            "WS_UI_ZC_zfshengji_01_tip", 1000);
    }

    private void UpdateLeftEffect()
    {
        // Only the selected tab's background effect is active; the other two are switched off.
        for (int i = 0; i < m_BgObj.Length; i++)
        {
            if (i == m_LeftIndex - 1)
            {
                m_BgObj[i].SetActive(true);
            }
            else
            {
                m_BgObj[i].SetActive(false);
            }
        }
    }

    private void InitRedPoint()
    {
        // The mode-tab and button red points use the overall checks, QiLiCanGongMing and
        // QiLiCanLevelUp, rather than checks for a single tab.
        m_GongMingRedPoint.SetActive(mJiLingData.QiLiCanGongMing());
        m_GongMingTabRedPoint.SetActive(mJiLingData.QiLiCanGongMing());
        m_LevelUpRedPoint.SetActive(mJiLingData.QiLiCanLevelUp());
        m_QiLingTabRedPoint.SetActive(mJiLingData.QiLiCanLevelUp());
        m_DecRedPoint.SetActive(mJiLingData.QiLingDec());

        for (int i = 0; i < m_LeftRedPoint.Length; ++i)
        {
            m_LeftRedPoint[i].gameObject.SetActive(mJiLingData.QlLeftRedPoint(i + 1));
        }

        // In GongMing mode the level-up values set just above are overwritten by the GongMing
        // checks.
        if (bGongMing)
        {
            for (int i = 0; i < m_LeftRedPoint.Length; ++i)
            {
                m_LeftRedPoint[i].gameObject.SetActive(mJiLingData.QlGongMingLeftRedPoint(i + 1));
            }
        }
    }

    #endregion

    #region Event Callback

    /// <summary>
    /// 武器
    /// </summary>
    private void WeaponBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UpdateBaseAttr(1);
    }

    /// <summary>
    /// 护甲
    /// </summary>
    private void AromorBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UpdateBaseAttr(2);
    }

    /// <summary>
    /// 饰品
    /// </summary>
    private void JewelryBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UpdateBaseAttr(3);
    }

    /// <summary>
    /// 属性说明
    /// </summary>
    private void AttrInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // CurUIItem is set to the attribute button before UI 621 opens.
        UIManager.Instance().CurUIItem = m_AttrBtn.gameObject;
        UIManager.ShowUI(621);
    }

    /// <summary>
    /// 切换到器灵
    /// </summary>
    private void ChangeQiLingBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ShowQiLingPanel();
    }

    /// <summary>
    /// bGongMing is cleared before UpdateBaseAttr so the redraw takes the level-up branch.
    /// </summary>
    private void ShowQiLingPanel()
    {
        bGongMing = false;
        m_BaseAttr.SetActive(true);
        m_LegendAttr.SetActive(false);
        m_LevelUpSelect.SetActive(true);
        m_LevelBtnNoSelect.SetActive(false);

        m_GongMingSelect.SetActive(false);
        m_GongMingNoSelect.SetActive(true);
        m_ItemObj.SetActive(false);
        m_OpenObj.SetActive(true);

        UpdateBaseAttr(m_LeftIndex);

        // Hidden after the redraw, because the level-up branch of UpdateBaseAttr never touches the
        // GongMing max sprite.
        m_GongMingMaxSprite.SetActive(false);
    }

    /// <summary>
    /// 切换到共鸣
    /// </summary>
    private void ChangeGongMingBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ShowGongMingPanel();
    }

    private void ShowGongMingPanel()
    {
        bGongMing = true;
        m_BaseAttr.SetActive(false);
        m_LegendAttr.SetActive(true);
        m_LevelUpSelect.SetActive(false);
        m_LevelBtnNoSelect.SetActive(true);

        m_GongMingSelect.SetActive(true);
        m_GongMingNoSelect.SetActive(false);
        m_OpenObj.SetActive(false);
        // The item area is shown first; the redraw that follows hides it again if this tab is at
        // GongMing max level.
        m_ItemObj.SetActive(true);

        UpdateBaseAttr(m_LeftIndex);
    }

    private void DecomposeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(619);
    }

    private void LevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // When the tab cannot level up, a tab-specific tip is shown and no message is sent; for an
        // index outside 1 to 3 the tip ID stays -1.
        if (!mJiLingData.QLisEnough(m_LeftIndex))
        {
            int tDictionaryID = -1;
            switch (m_LeftIndex)
            {
                case 1:
                    tDictionaryID = 30050104;
                    break;
                case 2:
                    tDictionaryID = 30050105;
                    break;
                case 3:
                    tDictionaryID = 30050106;
                    break;
            }

            MessageTipManager.ShowTips(tDictionaryID);
            return;
        }

        CG_JiLingQiLingLevelUp tCmd = new CG_JiLingQiLingLevelUp();
        // Type 1 is the level-up request; SendMsg uses type 2 for the GongMing request. Both send
        // the selected tab as TabId.
        tCmd.type = 1;
        tCmd.TabId = m_LeftIndex;
        NetworkSystem.Instance.SendMessage(tCmd);
    }

    private void JiHuoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Stored flag; when it is set and the main check fails, the request is sent straight away
        // without a confirmation box.
        var tMustPay = GameManager.gameManager.PlayerDataPool.JilLingQiLingGongMingIsCheck;

        if (!mJiLingData.QLGongMingisEnough(m_LeftIndex))
        {
            // The flag is checked before QLBenTiGongMingisEnough, so with it set the request is
            // sent even when that second check would fail.
            if (tMustPay)
            {
                SendMsg();
                return;
            }

            if (mJiLingData.QLBenTiGongMingisEnough(m_LeftIndex))
            {
                string tDesStr = StrDictionary.GetClientDictionaryString(30050204);
                string tCostStr = StrDictionary.GetClientDictionaryString(11415);

                // The OK callback is SetIsLevelUpEnough, which stores the box's returned value and
                // then sends the request; cancel passes no callback, so nothing is sent.
                MessageBoxLogic.OpenOptionOkCancelBox(tDesStr
                    , null
                    , this.SetIsLevelUpEnough
                    , null
                    , tCostStr
                    , NGUIText.Alignment.Center
                    , -1
                    , -1
                    , StrDictionary.GetClientDictionaryString(2010013),
                    StrDictionary.GetClientDictionaryString(2010014));

                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            }
            else
            {
                // Neither check passed, so only a tip is shown and nothing is sent.
                MessageTipManager.ShowTips(30050107);
            }
        }
        else
        {
            SendMsg();
        }
    }

    private void SendMsg()
    {
        CG_JiLingQiLingLevelUp tCmd = new CG_JiLingQiLingLevelUp();
        tCmd.type = 2;
        tCmd.TabId = m_LeftIndex;
        NetworkSystem.Instance.SendMessage(tCmd);
    }
    
    /// <summary>
    /// A null value leaves the stored flag unchanged, but the request is still sent. A non-null
    /// value goes through Convert.ToBoolean, so later clicks can skip the box.
    /// </summary>
    private void SetIsLevelUpEnough(object vObj)
    {
        if (vObj != null)
        {
            bool tBool = System.Convert.ToBoolean(vObj);
            GameManager.gameManager.PlayerDataPool.JilLingQiLingGongMingIsCheck = tBool;
        }
        SendMsg();
    }

    #endregion
}
