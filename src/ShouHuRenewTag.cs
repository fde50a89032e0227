/*
 * Fills the renewal card for an owned item. It shows prices from Tab_ShouHuBase on two renew
 * buttons, a name sprite, a looping fading tip, and an attribute list that InitAttr builds into
 * the rows of a UITable. Clicking a price button sends a renew request for the stored item id,
 * with IsYuanBao set by which button was clicked. InitAttr also adds to the public BaseCombatPower
 * and AddCombatPower totals as it fills rows, and its row count sets the background height. Awake
 * must resolve widgets before InitVar, because InitVar records the background's starting height.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using Games.GlobeDefine;
using Games.LogicObj;
using Games;
using UnityEngine;

public class ShouHuRenewTag : ComponentBase
{
    public int BaseDataPanelHeight { get; set; }
    /// <summary>
    /// Running combat power totals added to by SetBaseData: BaseCombatPower takes each shown
    /// attribute's base value, and AddCombatPower takes matched strengthen bonuses.
    /// </summary>
    public float AddCombatPower { get; set; }
    public float BaseCombatPower { get; set; }

    private GameObject m_BtnBindMoney;
    private GameObject m_BtnMoney;
    private UITable m_Table;
    private UILabel m_LabBtnBindMoney;
    private UILabel m_LabBtnMoney;
    private UILabel m_LabTipsDialog;
    private TweenAlpha m_TwnAlphaTipsDialog;
    private UISprite m_SprName;
    private UISprite m_SprAttrBg;
    private string[] m_ResNames;

    /// <summary>
    /// Item id of the card, sent in both renew requests; -1 until Init finds an item.
    /// </summary>
    private int m_ItemId = -1;
    private int leftTime;
    /// <summary>
    /// Number of filled table rows from the last InitAttr run.
    /// </summary>
    private int m_attrShowCount;
    /// <summary>
    /// Background sprite height captured in InitVar, used as the height for three rows.
    /// </summary>
    private int m_attrInitHeight;
    private int timerID = -1;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {
        DisVar();
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /// <summary>
    /// Stops silently on a null item or a missing Tab_ShouHuBase row, leaving earlier content
    /// shown.
    /// </summary>
    public void Init(CItem vEquip)
    {
        if (vEquip == null)
            return;

        m_ItemId = vEquip.ItemId;
        Tab_ShouHuBase tabShouHuBase = DataInstance<Tab_ShouHuBase>.Instance.GetDataById(m_ItemId);
        if (tabShouHuBase == null)
            return;

        m_LabBtnBindMoney.text = tabShouHuBase.RenewNeedBindYuanBao.ToString();
        m_LabBtnMoney.text = tabShouHuBase.RenewNeedYuanBao.ToString();
        // A bind price of -1 is the case SetBtnStateSeniorShouhu treats as senior: the bind button
        // is hidden and the other button centered.
        SetBtnStateSeniorShouhu(tabShouHuBase.RenewNeedBindYuanBao == -1);
        // Three item ids use name sprite 0; all others use sprite 1.
        m_SprName.spriteName = m_ResNames[((m_ItemId == 110010043) || (m_ItemId == 110010053) || (m_ItemId == 110010065))? 0: 1];
        // Passing false starts the tip timer unless one already runs.
        InitTimerDialog(false);

        InitAttr(vEquip, false, true, null);
        // The background grows 20 per row past three: 5 rows add 40, and 2 rows take away 20.
        m_SprAttrBg.height = m_attrInitHeight + (m_attrShowCount - 3) * 20;
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_BtnBindMoney = attrList.m_lstGameObj[0];
        m_BtnMoney = attrList.m_lstGameObj[1];
        // The table is game object 3 and the tip label is label 3; index 2 of the game object and
        // label lists is not read here.
        m_Table = attrList.m_lstGameObj[3].GetComponent<UITable>();
        m_LabBtnBindMoney = attrList.m_lstLabel[0];
        m_LabBtnMoney = attrList.m_lstLabel[1];
        m_LabTipsDialog = attrList.m_lstLabel[3];
        m_TwnAlphaTipsDialog = attrList.m_lstLabel[3].gameObject.GetComponent<TweenAlpha>();
        m_SprName = attrList.m_lstSprite[0];
        m_SprAttrBg = attrList.m_lstSprite[1];

        UIEventListener.Get(m_BtnBindMoney).onClick = OnBtnBindMoney;
        UIEventListener.Get(m_BtnMoney).onClick = OnBtnMoney;
    }

    //初始化变量
    void InitVar()
    {
        m_ResNames = new string[2];
        m_ResNames[0] = "shouhuname01";
        m_ResNames[1] = "shouhuname02";

        m_attrShowCount = 0;
        // Needs m_SprAttrBg from InitInspector; this is the height that the row formula in Init
        // starts from.
        m_attrInitHeight = m_SprAttrBg.height;
    }

    private void ResetInspector()
    {
        m_BtnBindMoney = null;
        m_BtnMoney = null;
        m_Table = null;
        m_LabBtnBindMoney = null;
        m_LabBtnMoney = null;
        m_LabTipsDialog = null;
        m_SprName = null;
        m_SprAttrBg = null;
        m_TwnAlphaTipsDialog = null;
    }

    //重置数据
    void ResetVar()
    {
        m_ResNames = null;
        leftTime = 0;
        m_attrShowCount = 0;
        m_attrInitHeight = 0;
    }

    void DisVar()
    {
        TimerManager.Inst.RemoveTimer(timerID);
        timerID = -1;
    }

    /// <summary>
    /// Sends a renew request with IsYuanBao false; the log runs only in development or editor
    /// builds.
    /// </summary>
    private void OnBtnBindMoney(GameObject go)
    {
        CG_RenewShouHu_Ask renewAsk = new CG_RenewShouHu_Ask();
        renewAsk.ItemId = m_ItemId;
        renewAsk.IsYuanBao = false;
        NetworkSystem.Instance.SendMessage(renewAsk);

        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            LogModule.DebugLog("點擊了綁元續費：" + renewAsk.ItemId.ToString() + "isYubao: " + renewAsk.IsYuanBao.ToString());
    }

    private void OnBtnMoney(GameObject go)
    {
        CG_RenewShouHu_Ask renewAsk = new CG_RenewShouHu_Ask();
        renewAsk.ItemId = m_ItemId;
        renewAsk.IsYuanBao = true;
        NetworkSystem.Instance.SendMessage(renewAsk);

        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            LogModule.DebugLog("點擊了元寶續費：" + renewAsk.ItemId.ToString() + "isYubao: " + renewAsk.IsYuanBao.ToString());
    }

    private void SetLabTipsDialog(int diaId)
    {
        if (m_LabTipsDialog == null || m_LabTipsDialog.gameObject == null)
            return;

        m_LabTipsDialog.text = StrDictionary.GetClientDictionaryString(diaId);
        SetLabTipsDialogState(true);

        m_TwnAlphaTipsDialog.enabled = true;
        m_TwnAlphaTipsDialog.PlayForward();
        m_TwnAlphaTipsDialog.ResetToBeginning();
    }
    
    private void SetLabTipsDialogState(bool flag)
    {
        if (m_LabTipsDialog != null && m_LabTipsDialog.gameObject != null && m_LabTipsDialog.gameObject.activeSelf != flag)
            m_LabTipsDialog.gameObject.SetActive(flag);
    }

    /// <summary>
    /// In the senior case the bind button is hidden and the yuanbao button moved to x 0; otherwise
    /// the yuanbao button sits at x 70.
    /// </summary>
    private void SetBtnStateSeniorShouhu(bool isSenior)
    {
        if (m_BtnBindMoney != null && m_BtnBindMoney.activeSelf == isSenior)
            m_BtnBindMoney.SetActive(!isSenior);
        m_BtnMoney.transform.localPosition = new Vector3(isSenior ? 0 : 70, 0f, 0f);
    }

    /// <summary>
    /// Same six-tick cycle as the purchase card, except that every cycle shows dictionary entry
    /// 9709.
    /// </summary>
    private void UpdateTips(object obj)
    {
        leftTime--;

        if (leftTime < 0)
        {
            leftTime = 5;
            SetLabTipsDialog(9709);
        }

        if (leftTime == 0)
            SetLabTipsDialogState(false);
        if (leftTime == 4)
            m_TwnAlphaTipsDialog.enabled =false;

        if (leftTime == 1)
        {
            m_TwnAlphaTipsDialog.enabled = true;
            m_TwnAlphaTipsDialog.PlayReverse();
            m_TwnAlphaTipsDialog.ResetToBeginning();
        }
    }

    /// <summary>
    /// The only call passes false, so a timer is created whenever none exists; its first argument
    /// is a random value between 0 and 2.
    /// </summary>
    private void InitTimerDialog(bool isHave)
    {
        SetLabTipsDialogState(false);

        if (timerID == -1 && !isHave)
        {
            float fStartTime = UnityEngine.Random.Range(0.0f, 2.0f);
            timerID = TimerManager.Inst.CreateTimer
            (
                fStartTime,
                1,
                -1,
                false,
                UpdateTips,
                null,
                null,
                null
            );
        }
    }
    #region attr
    /// <summary>
    /// The strengthen level comes from nOtherEquip when bIsOther is set, and is 0 for items whose
    /// Component is -1. Otherwise it is the player's strengthen level for that slot, but only when
    /// the item's guid is found in the equip pack; if not, it stays 0.
    /// </summary>
    public void InitAttr(CItem vEquip, bool bIsOther, bool bIsEnd, ShowItem nOtherEquip)
    {
        int nQHLvl = 0, nComponent = vEquip.GetEquipAttrTab.Component;
        if (bIsOther)
        {
            nQHLvl = nOtherEquip.EquipQHLevel;
        }
        else if (nComponent == -1)
        {
            nQHLvl = 0;
        }
        else
        {
            bool bExit = false;
            List<CItem> list = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ItemGuid == vEquip.ItemGuid)
                {
                    bExit = true;
                    break;
                }
            }

            if (bExit)
                nQHLvl = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nComponent];
        }

        int attriID = -1;
        int attriValue = -1;
        // Rows are filled compactly: each value is written to row m_attrShowCount, which advances
        // only for ids above 0. Example: attribute ids 5, -1, 7 fill row 0, hide row 1, then reuse
        // row 1 for id 7, ending with a count of 2.
        m_attrShowCount = 0;
        for (int i = 0; i < m_Table.transform.childCount; ++i)
        {
            switch (i)
            {
                case 0:
                    attriID = vEquip.GetEquipAttrTab.Attribute0ID;
                    attriValue = vEquip.GetEquipAttrTab.Attribute0Value;
                    break;
                case 1:
                    attriID = vEquip.GetEquipAttrTab.Attribute1ID;
                    attriValue = vEquip.GetEquipAttrTab.Attribute1Value;
                    break;
                case 2:
                    attriID = vEquip.GetEquipAttrTab.Attribute2ID;
                    attriValue = vEquip.GetEquipAttrTab.Attribute2Value;
                    break;
                case 3:
                    attriID = vEquip.GetEquipAttrTab.Attribute3ID;
                    attriValue = vEquip.GetEquipAttrTab.Attribute3Value;
                    break;
                case 4:
                    attriID = vEquip.GetEquipAttrTab.Attribute4ID;
                    attriValue = vEquip.GetEquipAttrTab.Attribute4Value;
                    break;
                case 5:
                    attriID = vEquip.GetEquipAttrTab.Attribute5ID;
                    attriValue = vEquip.GetEquipAttrTab.Attribute5Value;
                    break;
                case 6:
                    // ExistTime divided by 86400 gives whole days, so 200000 gives 2; missing item
                    // info shows 0 days. Setting the id to 9714 makes this row count.
                    int remainDay = vEquip.m_vItemInfo != null ? vEquip.m_vItemInfo.ExistTime / (24 * 3600) : 0;
                    attriID = 9714;
                    SetTimeData(m_Table.transform.GetChild(m_attrShowCount).gameObject, StrDictionary.GetClientDictionaryString(9714, remainDay));
                    break;
            }

            if (i != 6)
                SetBaseData(m_Table.transform.GetChild(m_attrShowCount).gameObject, attriID, attriValue, nQHLvl, nComponent);

            if (attriID > 0)
                m_attrShowCount++;
        }

        // Hides every row past the last filled one.
        for (int i = m_attrShowCount; i < m_Table.transform.childCount; ++i)
        {
            m_Table.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A negative id hides the row. Otherwise the name comes from the dictionary entry keyed by the
    /// attribute id, and the value is shown with a plus sign.
    /// </summary>
    private void SetBaseData(GameObject vBaseObj, int nId, int nValue, int nQHLvl, int nComponent)
    {
        if (nId < 0)
        {
            vBaseObj.SetActive(false);
            return;
        }
        vBaseObj.SetActive(true);
        UILabel labName = vBaseObj.GetComponent<UILabel>();
        UILabel labValue1 = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
        UILabel labValue2 = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();

        // For component 10, attribute ids 53 and 39 have their name and value colored F93F4C.
        if (nComponent == 10)
        {
            if (nId == 53 || nId == 39)
            {
                labName.color = Utils.GetColorByString("F93F4C");
                labValue1.color = Utils.GetColorByString("F93F4C");
            }
        }

        int nStrKey = nId;
        // Attribute 78 shows only its name, with no value.
        if (nId == 78)
        {
            UIManager.SetLabel(labName, StrDictionary.GetClientDictionaryString(nStrKey));
            labValue1.text = string.Empty;
        }
        else
        {
            UIManager.SetLabel(labName, StrDictionary.GetClientDictionaryString(nStrKey) + "：");
            UIManager.SetLabel(labValue1, "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId));
        }

        // The base value is added even when no strengthen value follows.
        BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nValue, nId);

        // The strengthen column is emptied for component 10 and for levels 0 or below; in the
        // auction-tip case without self comparison, it is left unchanged.
        if (nComponent == 10)
        {
            labValue2.text = string.Empty;
            return;
        }

        if (nQHLvl <= 0)
        {
            labValue2.text = string.Empty;
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.IsAuctionTip && (!GameManager.gameManager.PlayerDataPool.IsComareSelf))
            return;

        // Strengthen rows are keyed as component * 1000 + level; for example, component 3 at level
        // 12 reads row 3012.
        Tab_EquipSlotStrengthen tabStren = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
        if (tabStren != null)
        {
            List<int> listId = tabStren.AttrIDList;
            List<int> listVal = tabStren.AttrValueList;
            for (int i = 0; i < listId.Count; i++)
            {
                string strAttribute = listVal[i].ToString();
                int nTmpId = listId[i];

                // A -1 entry after an OutPhyArmor entry is read as OutPhyAttack with the previous
                // entry's value; any other -1 empties the column and moves on.
                if (nTmpId == -1)
                {
                    if (tabStren.AttrIDList[i - 1] == (int)EPropertyType.EPT_OutPhyArmor)
                    {
                        nTmpId = (int)EPropertyType.EPT_OutPhyAttack;
                        strAttribute = tabStren.AttrValueList[i - 1].ToString();
                    }
                    else
                    {
                        labValue2.text = string.Empty;
                        continue;
                    }
                }

                // An OutPhyArmor entry counts as a match when the row's own attribute is
                // OutPhyAttack or OutMagicAttack.
                if (nTmpId == (int)EPropertyType.EPT_OutPhyArmor)
                {
                    if (nId == (int)EPropertyType.EPT_OutPhyAttack)
                        nTmpId = (int)EPropertyType.EPT_OutPhyAttack;
                    else if (nId == (int)EPropertyType.EPT_OutMagicAttack)
                        nTmpId = (int)EPropertyType.EPT_OutMagicAttack;
                }

                {
                    // Percent defense ids are remapped before comparing. The new value is written
                    // back to nId, so later entries in the loop compare against the remapped id.
                    switch (nId)
                    {
                        case (int)EPropertyType.EPT_MagicDefS1Percent:
                            nId = (int)EPropertyType.EPT_OutMagicArmor;
                            break;
                        case (int)EPropertyType.EPT_MagicDefS0Percent:
                            nId = 0;
                            break;
                        case (int)EPropertyType.EPT_PhyDefS1Percent:
                            nId = (int)EPropertyType.EPT_MagicDodge;
                            break;
                        case (int)EPropertyType.EPT_PhyDefS0Percent:
                            nId = (int)EPropertyType.EPT_PhyDodge;
                            break;
                        case (int)EPropertyType.EPT_MXJDef:
                            break;
                        case 83:
                            break;
                    }
                }

                // The first matching entry adds its value to AddCombatPower, writes the bonus text
                // and ends the method; if none matches, the column keeps its earlier text.
                if (nId == nTmpId)
                {
                    AddCombatPower += MyUtility.CalcCombatPowerByAdd(listVal[i], nId);
                    UIManager.SetLabel(labValue2, "[" + DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6) + "]" + StrDictionary.GetClientDictionaryString(1662179) + strAttribute + ")");
                    return;
                }
            }
        }
        else
        {
            labValue2.text = string.Empty;
            return;
        }
    }

    /// <summary>
    /// An empty string hides the row; otherwise the text goes into the name label and both value
    /// labels are cleared.
    /// </summary>
    private void SetTimeData(GameObject vBaseObj, string nStr = "")
    {
        if (nStr == "")
        {
            vBaseObj.SetActive(false);
            return;
        }

        vBaseObj.SetActive(true);
        UILabel labName = vBaseObj.GetComponent<UILabel>();
        UILabel labValue1 = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
        UILabel labValue2 = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();

        labName.text = nStr;
        labValue1.text = "";
        labValue2.text = "";
    }

    #endregion

}
