/*
 * Shows one item's panel from player data and several data tables: name, level, combat power, four
 * attribute rows, a required-material cell and a button that requests the upgrade. Awake binds
 * widgets by list position, then Init creates the combat display, then OnEnable subscribes to the
 * init and success events. Event_LingBaoQiLingInit runs InitShow, which stores CurId, clears the
 * max-rate flags and fills the panel. Event_LingBaoQiLingSuccess redraws the same parts, except
 * the background and name, and also plays effects, using m_MaxRate to decide which effects play.
 * The button sends CG_LingBaoQiLing_Ask for CurId only when the backpack holds enough of the
 * material stored by the last refresh.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class LingBaoQiLing : ComponentBase
{
    UIItemCtrl m_ItemCtrl;
    GameObject m_QiLingGo;
    GameObject m_MaxLevelSprite;
    GameObject m_FakeObjEffectParent;
    GameObject[] m_EffectPoints = new GameObject[4];
    UILabel m_LingBaoLevel;
    UILabel m_InfoLabel;
    UILabel[] m_QiLingAttrNames = new UILabel[4];
    UILabel[] m_QiLingAttrValues = new UILabel[4];
    UILabel[] m_QiLingAttrRates = new UILabel[4];
    /// <summary>
    /// One flag per attribute row, set once that row's rate reaches 10000. Cleared on every
    /// InitShow.
    /// </summary>
    bool[] m_MaxRate = new bool[4];
    UILabel m_LingBaoName;
    UITexture m_TexFakeObj;
    UITexture m_BgTexture;
    UIButton m_QiLingBtn;

    //战力显示Prefab
    GameObject m_combatPrearfab;
    GameObject m_combatRoot;

    GameObject m_itemEffectRoot;
    LingBaoData LingBaoData { get { return GameManager.gameManager.PlayerDataPool.LingBaoData; } }

    /// <summary>
    /// Set only by InitShow. It is the id sent by OnQiLingBtnClick.
    /// </summary>
    int CurId;
    /// <summary>
    /// m_ItemId and m_ItemCount hold the material id and needed count from the last refresh, for
    /// the click-time check.
    /// </summary>
    int m_ItemId;
    int m_ItemCount;
    /// <summary>
    /// Hex color strings for Utils.GetColorByString. The five unlock colors match rate bands of 20
    /// percentage points each.
    /// </summary>
    const string m_LockColor = "818181";
    const string m_BaseNameColor = "B8D7FF";
    const string m_BaseAttrColor = "FBFFFF";
    const string m_UnLockColor_White = "FFFFFF";
    const string m_UnLockColor_Blue = "4263DC";
    const string m_UnLockColor_Purple = "AB3CDA";
    const string m_UnLockColor_Orange = "EF7725";
    const string m_UnLockColor_Red = "F93F4C";

    const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01_small_tip";
    const string EFFECT_NAME_ITEM = "WS_UI_lingbao_02";

    CombatShow m_combatShow;

    UICommonTitle m_title;
    int bitNum = 0;
    public override void Awake()
    {
        // Computed once from list 11300 and passed to every ChangeItem call.
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);//物品item显示的类型
        InitInspector();
        Init();
        OnEnable();
    }

    void InitInspector()
    {
        AttributeList mAttr = GetAttrList();

        List<GameObject> m_lstGameObj = mAttr.m_lstGameObj;
        List<UILabel> m_lstLabel = mAttr.m_lstLabel;
        List<UISprite> m_lstSprite = mAttr.m_lstSprite;
        List<UITexture> m_lstUITexture = mAttr.m_lstTexture;
        List<UIButton> m_lstUIButton = mAttr.m_lstUIButton;

        // Game object slots: 0 is the item cell, 1 is the upgrade group, 2 is the max-level mark,
        // 3 is the combat prefab, 4 is the item effect parent, 5 to 8 are the per-row effect
        // points, 9 is the combat root, 10 is the title and 11 is the material effect root.
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_lstGameObj[0], true);
        m_QiLingGo = m_lstGameObj[1];
        m_MaxLevelSprite = m_lstGameObj[2];

        //战力显示prefab
        m_combatPrearfab = m_lstGameObj[3];

        m_FakeObjEffectParent = m_lstGameObj[4];
        for (int i = 0; i < m_EffectPoints.Length; i++)
        {
            m_EffectPoints[i] = m_lstGameObj[5 + i];
        }

        this.m_combatRoot = m_lstGameObj[9];//战力Root
        this.m_title = CheckAndAddComp<UICommonTitle>(m_lstGameObj[10], true);

        this.m_itemEffectRoot = m_lstGameObj[11];

        // Uses the same UI id 380 that OnCloseBtnClick closes.
        this.m_title.Init(380, true, false,
            MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_INVALID);




        // Labels 0–3 are names, 4–7 are values and 8–11 are rates. Each block's offset is the sum
        // of the earlier array lengths. Labels 12, 13 and 14 follow.
        for (int i = 0; i < m_QiLingAttrNames.Length; i++)
        {
            m_QiLingAttrNames[i] = m_lstLabel[i];
        }
        for (int i = 0; i < m_QiLingAttrValues.Length; i++)
        {
            m_QiLingAttrValues[i] = m_lstLabel[m_QiLingAttrNames.Length + i];
        }
        for (int i = 0; i < m_QiLingAttrRates.Length; i++)
        {
            m_QiLingAttrRates[i] = m_lstLabel[m_QiLingAttrNames.Length + m_QiLingAttrValues.Length + i];
        }

        m_LingBaoLevel = m_lstLabel[12];
        m_LingBaoName = m_lstLabel[13];
        m_InfoLabel = m_lstLabel[14];

        m_TexFakeObj = m_lstUITexture[0];
        m_BgTexture = m_lstUITexture[1];
        
        m_QiLingBtn = m_lstUIButton[0];
        m_QiLingBtn.onClick.Add(new EventDelegate(OnQiLingBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingInit, InitShow);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingInit, InitShow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
    }

    public override void OnDestroy()
    {
        // Unsubscribes from both events. It also resets the flag that Init set to true.
        OnDisable();
        GameManager.gameManager.PlayerDataPool.IsShowCombatInTipLayer = false;
        m_ItemCtrl = null;
        m_QiLingGo = null;
        m_MaxLevelSprite = null;
        m_FakeObjEffectParent = null;
        m_EffectPoints = null;

        m_LingBaoLevel = null;
        m_InfoLabel = null;
        m_QiLingAttrNames = null;
        m_QiLingAttrValues = null;
        m_QiLingAttrRates = null;
        m_LingBaoName = null;
        m_TexFakeObj = null;
        m_QiLingBtn = null;
    }

    void Init()
    {
        m_QiLingGo.SetActive(false);
        m_MaxLevelSprite.SetActive(false);

        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(25224);

        //战力Combat
        GameManager.gameManager.PlayerDataPool.IsShowCombatInTipLayer = true;
        // Instantiates the combat prefab under the combat root and gets or adds its CombatShow,
        // which SetCombatPower later uses.
        GameObject combatObj = NGUITools.AddChild(m_combatRoot, m_combatPrearfab, false);
        this.m_combatShow = CheckAndAddComp<CombatShow>(combatObj, true);
    }

    void InitShow(int nId)
    {
        CurId = nId;
        // Resets every row to not yet maxed, so the next success event treats an already maxed row
        // as newly maxed.
        Array.Clear(m_MaxRate, 0, m_MaxRate.Length);
        InitLingBaoPanel(nId);
    }

    void InitLingBaoPanel(int nId)
    {
        WELTATROLingBaoUnit mLingBaoUnit = LingBaoData.GetLingBaoUnitById(nId);
        if (mLingBaoUnit == null)
        {
            return;
        }

        Garrevex.Tab_LingBaoBase mLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(mLingBaoUnit.Id);
        if (mLingBaoBase == null)
        {
            return;
        }

        // The type row id is the item id divided by 10, with integer division, so item 1023 reads
        // type row 102.
        Garrevex.Tab_LingBaoType mLingBaoType = Garrevex.DataInstance<Tab_LingBaoType>.Instance.GetDataById(mLingBaoUnit.Id / 10);
        if (mLingBaoType == null)
        {
            return;
        }

        Garrevex.Tab_LingBaoQiLing mLingBaoQiLing = Garrevex.DataInstance<Garrevex.Tab_LingBaoQiLing>.Instance.GetDataById(mLingBaoBase.Type);
        if (mLingBaoQiLing == null)
        {
            return;
        }
        // Only the init path loads the background texture and sets the name. The success path
        // leaves both as they are.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/LingBao/" + mLingBaoType.BgSpriteName, m_BgTexture));

        m_LingBaoName.text = mLingBaoBase.Name;
        m_ItemId = mLingBaoQiLing.ItemId;
        m_ItemCount = mLingBaoQiLing.ItemCount;

        SetQiLingGo(mLingBaoUnit);
        SetCombatPower(mLingBaoUnit.Id);
        SetQiLingBtn(mLingBaoQiLing.ItemId, mLingBaoQiLing.ItemCount);
        SetLingBaoLevel(mLingBaoUnit.Level);
        SetQiLingAttr(mLingBaoUnit.Id);
        SetBigIcon(mLingBaoBase.Type);
    }

    //设置战力
    void SetCombatPower(int nId)
    {
        int combatPower = (int)LingBaoData.GetQiLingCombatPower(nId, false);
        m_combatShow.SetCombat(combatPower, false, true, 0);
    }

    void SetQiLingBtn(int nItemId, int nItemCount)
    {
        CItem mItem = new CItem();

        mItem.ItemId = nItemId;
        // The cell shows the player's owned count against the needed count. For example, needing 3
        // while owning 2 disables the button.
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
        if (itemCount < nItemCount)
        {
            m_QiLingBtn.isEnabled = false;
        }
        else
        {
            m_QiLingBtn.isEnabled = true;
        }

        mItem.ItemCount = itemCount;

        m_ItemCtrl.ChangeItem(mItem, bitNum);
        m_ItemCtrl.SetNeedCount(nItemCount, true, true);
        m_ItemCtrl.SetBtnOnClickNoneBtn();
    }

    void SetQiLingGo(WELTATROLingBaoUnit vUnit)
    {
        Tab_LingBaoBase mLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(vUnit.Id);
        if (mLingBaoBase == null)
        {
            return;
        }

        // The max mark shows only when the unit has every base attribute and every rate is 10000.
        // If both lists are empty, the counts match and the mark is shown.
        if (mLingBaoBase.AttrIdList.Count == vUnit.AttrList.Count)
        {
            int mIndex = 0;
            for (int i = 0; i < vUnit.AttrList.Count; i++)
            {
                if (vUnit.AttrList[i].Rate == 10000)
                {
                    mIndex++;
                }
            }

            if (mIndex == vUnit.AttrList.Count)
            {
                m_QiLingGo.SetActive(false);
                m_MaxLevelSprite.SetActive(true);
            }
            else
            {
                m_QiLingGo.SetActive(true);
                m_MaxLevelSprite.SetActive(false);
            }
        }
        else
        {
            m_QiLingGo.SetActive(true);
            m_MaxLevelSprite.SetActive(false);
        }
    }

    void SetLingBaoLevel(int nLevel)
    {
        m_LingBaoLevel.text = "Lv." + nLevel;
    }


    void SetBigIcon(int nId)
    {
        // Shows whatever the scene's FakeObjRoot camera renders into its target texture.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }


    void SetQiLingAttr(int nId)
    {
        WELTATROLingBaoUnit mLingBaoUnit = LingBaoData.GetLingBaoUnitById(nId);
        if (mLingBaoUnit == null)
        {
            return;
        }

        Tab_LingBaoBase mLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(mLingBaoUnit.Id);
        if (mLingBaoBase == null)
        {
            return;
        }

        // Level row id is id * 1000 + level, so item 1023 at level 5 reads row 1023005. The row
        // serves only as a gate: if it is missing, no attribute row is redrawn.
        Tab_LingBaoLevelUp mLingBaoLevelUp = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(mLingBaoUnit.Id * 1000 + mLingBaoUnit.Level);
        if (mLingBaoLevelUp == null)
        {
            return;
        }

        Tab_LingBaoQiLing mLingBaoQiLing = Garrevex.DataInstance<Garrevex.Tab_LingBaoQiLing>.Instance.GetDataById(mLingBaoBase.Type);
        if (mLingBaoQiLing == null)
        {
            return;
        }

        // Maps each base attribute id to its base value. A repeated id keeps its first value.
        Dictionary<int, int> attDic = new Dictionary<int, int>();
        for (int i = 0; i < mLingBaoBase.AttrIdList.Count; i++)
        {
            int attrId = mLingBaoBase.AttrIdList[i];
            int attrVal = mLingBaoBase.AttrValueList[i];
            if (!attDic.ContainsKey(attrId))
            {
                attDic.Add(attrId, attrVal);
            }
        }
        int index = 0;
        //获取没有的属性ID集合
        List<int> lstAttId = new List<int>();
        for (int i = 0; i < mLingBaoBase.AttrIdList.Count; i++)
        {
            int mAttrId = mLingBaoBase.AttrIdList[i];
          
            var temp = false;
            for (int k = 0; k < mLingBaoUnit.AttrList.Count; k++)
            {
                if (mLingBaoUnit.AttrList[k].AttrId == mAttrId)
                {
                    temp = true;
                    break;
                }
            }

            if (!temp)
                lstAttId.Add(mAttrId);
        }

        for (int i = 0; i < m_QiLingAttrNames.Length; i++)
        {
            if (i < mLingBaoUnit.AttrList.Count)
            {
                int mAttrId = mLingBaoUnit.AttrList[i].AttrId;
                int mRate = mLingBaoUnit.AttrList[i].Rate;

                // A negative id or rate stops the loop, so this row and every later row keep their
                // previous text.
                if (mAttrId < 0 || mRate < 0)
                {
                    return;
                }
                m_QiLingAttrNames[i].text = StrDictionary.GetClientDictionaryString(mAttrId) + ":";
                // Rates are out of 10000. With a base of 200 and a rate of 3550, the value is 200
                // * 3550 / 10000 = 71 and the rate text is "(35%)".
                m_QiLingAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(attDic[mAttrId] * mRate / 10000, (EPropertyType)mAttrId, 0);
                m_QiLingAttrRates[i].text = string.Format("({0}%)", mRate / 100);

                // From here, mRate is a whole percent. For example, 35 falls in the 20–40 band and
                // turns the row blue.
                mRate = mRate / 100;

                if (mRate > 0 && mRate <= 20)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_White);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_White);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_White);
                }
                else if (mRate > 20 && mRate <= 40)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Blue);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Blue);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_Blue);
                }
                else if (mRate > 40 && mRate <= 60)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Purple);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Purple);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_Purple);
                }
                else if (mRate > 60 && mRate <= 80)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Orange);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Orange);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_Orange);
                }
                else if (mRate > 80 && mRate <= 100)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Red);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Red);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_Red);
                }

            }
            else
            {
                // The row is cleared first, so if no locked attribute remains it stays blank.
                m_QiLingAttrNames[i].text = "";
                m_QiLingAttrValues[i].text = "";
                m_QiLingAttrRates[i].text = "";
                // index is a cursor into lstAttId, so each locked attribute fills one row in
                // order. Negative ids are passed over without using a row.
                for (int j = index; j < lstAttId.Count; j++)
                {
                    int attId = lstAttId[j];
                    
                    //门派特有属性不显示
                    if (attId < 0) continue;

                    // Locked previews compute their value from the table's DefaultAttrValue, using
                    // the same per-10000 scale, and are drawn in the lock color.
                    int attVal = mLingBaoQiLing.DefaultAttrValue;
                    m_QiLingAttrNames[i].text = StrDictionary.GetClientDictionaryString(attId) + ":";
                    m_QiLingAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(attDic[attId] * attVal / 10000, (EPropertyType)attId, 0);
                    m_QiLingAttrRates[i].text = StrDictionary.GetClientDictionaryString(1663019);
                    SetLabelColor(m_QiLingAttrNames[i], m_LockColor);
                    SetLabelColor(m_QiLingAttrValues[i], m_LockColor);
                    SetLabelColor(m_QiLingAttrRates[i], m_LockColor);

                    index = j + 1;

                    break;
                }

            }
        }
    }

    void SetLabelColor(UILabel nLabel, string nColor)
    {
        nLabel.color = Utils.GetColorByString(nColor, false, 1);
    }

    void SetEffect(int nId)
    {
        WELTATROLingBaoUnit mLingBaoUnit = LingBaoData.GetLingBaoUnitById(nId);
        if (mLingBaoUnit != null)
        {
            // Builds the path "WSUIeffect/" plus the constant name and returns the builder to its
            // pool.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("WSUIeffect/");
            sb.Append(EFFECT_NAME_HENGXIAN);
            string pathHengXian = sb.ToString();
            MyStrBuilder.Recycle(sb);

            //每个属性特效
            for (int i = 0; i < mLingBaoUnit.AttrList.Count; i++)
            {

                int mRate = mLingBaoUnit.AttrList[i].Rate;
                if (mRate >= 0)
                {

                    // A row that reaches 10000 plays its effect once and is flagged. After that,
                    // later successes skip it. Rows below 10000 play the effect on every success.
                    if (mRate == 10000 && !m_MaxRate[i])
                    {
                        m_MaxRate[i] = true;
                        EffectManager.Instance.CreateEffect(pathHengXian, m_EffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
                    }

                    if (!m_MaxRate[i])
                    {
                        EffectManager.Instance.CreateEffect(pathHengXian, m_EffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
                    }
                }
            }

            //环绕道具特效
            StringBuilder sb2 = MyStrBuilder.Get();
            sb2.Append("WSUIeffect/");
            sb2.Append(EFFECT_NAME_ITEM);
            string pathItem = sb2.ToString();
            MyStrBuilder.Recycle(sb2);

            // Plays a second effect on the material cell root and the item effect around the large
            // icon.
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", this.m_itemEffectRoot, 0, "WS_UI_djshiyong_01_Tip", 1000);
            EffectManager.Instance.CreateEffect(pathItem, m_FakeObjEffectParent, 0, EFFECT_NAME_ITEM, 5000);
        }
    }


    /// <summary>
    /// Repeats the init refresh for the unit's current data and then plays the effects. The type
    /// row is looked up only as a gate.
    /// </summary>
    void OnQiLingSuccess(int nId)
    {
        WELTATROLingBaoUnit mLingBaoUnit = LingBaoData.GetLingBaoUnitById(nId);
        if (mLingBaoUnit == null)
        {
            return;
        }

        Tab_LingBaoBase mLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(mLingBaoUnit.Id);
        if (mLingBaoBase == null)
        {
            return;
        }

        Garrevex.Tab_LingBaoType mLingBaoType = Garrevex.DataInstance<Tab_LingBaoType>.Instance.GetDataById(mLingBaoUnit.Id / 10);
        if (mLingBaoType == null)
        {
            return;
        }

        Garrevex.Tab_LingBaoQiLing mLingBaoQiLing = Garrevex.DataInstance<Garrevex.Tab_LingBaoQiLing>.Instance.GetDataById(mLingBaoBase.Type);
        if (mLingBaoQiLing == null)
        {
            return;
        }
        m_ItemId = mLingBaoQiLing.ItemId;
        m_ItemCount = mLingBaoQiLing.ItemCount;

        SetQiLingGo(mLingBaoUnit);
        SetCombatPower(mLingBaoUnit.Id);
        SetQiLingBtn(mLingBaoQiLing.ItemId, mLingBaoQiLing.ItemCount);
        SetLingBaoLevel(mLingBaoUnit.Level);
        SetQiLingAttr(mLingBaoUnit.Id);
        SetBigIcon(mLingBaoBase.Type);
        SetEffect(mLingBaoUnit.Id);

    }
    #region
    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(380);
    }

    public void OnHelpBtnClick()
    {
        // Turns literal backslash-n sequences in the dictionary text into real line breaks.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(25223).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(25222), NGUIText.Alignment.Left, 0);
    }

    public void OnQiLingBtnClick()
    {
        // Checks the count again at click time, using the material stored by the last refresh, so
        // no request is sent without enough of it.
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ItemId);
        if (itemCount >= m_ItemCount)
        {
            CG_LingBaoQiLing_Ask vCGMessage = new CG_LingBaoQiLing_Ask();
            vCGMessage.Id = CurId;

            NetworkSystem.Instance.SendMessage(vCGMessage);
        }
    }
}
#endregion
