/*
 * Drives a panel that raises the player's BlessingLevel in one of two ways: by using up any of
 * three consecutive stock items, or by converting the stored BlessingExp at one of three rates,
 * the two higher rates costing an amount computed from ServerCfg. OnEnable reads PlayerDataPool
 * and the Tab_LevelSealAttr rows to fill the panel, wires the buttons and registers three
 * CEventManager handlers. The buttons send CG_RequestLevelSealLevelUp with Type 2 for items or
 * Type 1 plus a CostType for experience. The Event_Blessing event then reaches UpdatePanel, which
 * animates the bar through the UpdateExp coroutine and refreshes the attribute rows. vData, the
 * current level's row, and the indexed slots of m_attrlist are shared by nearly every method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class ExpBlessing : ComponentBase
{
    /// <summary>
    /// Item counts read right after an item request is sent. PlayLevelUpEffect compares the live
    /// counts against them and plays a consumption effect for each item whose count has dropped.
    /// </summary>
    private int m_ItemHaveCount01;
    private int m_ItemHaveCount02;
    private int m_ItemHaveCount03;
    /// <summary>
    /// Selected experience rate, from 1 to 3, taken from the clicked button's name. Init resets it
    /// to 1, and ClickOk sends it as CostType minus one.
    /// </summary>
    private int m_ExpRatio;
    /// <summary>
    /// Set together with m_isExpBlessing only by ClickOk, and cleared by an item request. Tips
    /// shows its message only while this is true.
    /// </summary>
    private bool isExp;
    /// <summary>
    /// Cost shown in the confirm box and the tip for rates 2 and 3. Selecting rate 1 sets it to 0.
    /// </summary>
    private long m_cost;
    /// <summary>
    /// BlessingExp scaled by 1.5 and 2, rounded to long by Convert.ToInt64. Both feed the cost
    /// labels and m_cost, and UpdatePanel recomputes them after each change.
    /// </summary>
    private long m_OneHalfValue;
    private long m_DoubleValue;
    /// <summary>
    /// Experience figure passed to tip 16508. It is set only when rate 2 or 3 is selected.
    /// </summary>
    private long m_GetExp;
    /// <summary>
    /// When true, UpdatePanel clears the locally held BlessingExp and its label, since an
    /// experience request was the last one sent.
    /// </summary>
    private bool m_isExpBlessing;
    private GameObject m_ExpBlessing;
    private GameObject m_ItemBlessing;
    private GameObject m_Exp;
    private GameObject m_Attr;
    private GameObject m_ItemBtn;
    private GameObject m_ExpBtn;
    private GameObject m_ItemRoot01;
    private GameObject m_ItemRoot02;
    private GameObject m_ItemRoot03;
    /// <summary>
    /// AttributeList on this object. Its m_lstGameObj, m_lstUIButton and m_lstLabel slots are
    /// addressed by fixed index throughout, so the prefab's list order must match those indices.
    /// </summary>
    private AttributeList m_attrlist;
    private GameObject m_ScaleEffect;
    /// <summary>
    /// Row for the level before a level-up. UpdateExp uses its Exp as the denominator while the bar
    /// fills to full.
    /// </summary>
    private Tab_LevelSealAttr vOldData;
    /// <summary>
    /// Row for the current BlessingLevel. Its Exp is the amount needed to level, used for the bar
    /// ratio and the red dot.
    /// </summary>
    private Tab_LevelSealAttr vData;
    private CombatShow CombatList;
    private UILabel m_HasExp;
    private UILabel m_LabItemBtn;
    private UILabel m_LabExpBtn;
    private UIButton m_BtnItem;
    private UIButton m_BtnExp;

	/// <summary>
	/// Runs the full OnEnable setup, then caches the item display bit number and the row count used
	/// as the maximum level.
	/// </summary>
	public override  void Awake()
	{
		OnEnable();
        BitNum = Utils.GetBitNumOfItemShowTypeList(11000);
		GameDefines.BlessingMax = DataInstance<Tab_LevelSealAttr>.Instance.ListData.Count;
        LogModule.DebugLog("GameDefines.BlessingMax = " + GameDefines.BlessingMax);
	}

    /// <summary>
    /// Calls OnDisable after the base cleanup so that the three event handlers are unregistered.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    public override void OnEnable()
    {
        // Init must run first, because it assigns m_attrlist, vData and the cached objects that
        // UpdateAttr, UpdateItem, RedBtn and TickRed read.
        Init();
        InitClick();
        
        UpdateAttr(false);
        UpdateItem();
        //更新红点
        RedBtn();
        TickRed();

        //-------------广播
        CEventManager.Instance.RegisterEvent<long, bool, int>(EEventType.Event_Blessing, UpdatePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BlessingTips, Tips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BlessingRed, RedBtn);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long, bool, int>(EEventType.Event_Blessing, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BlessingTips, Tips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BlessingRed, RedBtn);
    }

    /// <summary>
    /// 更新属性
    /// </summary>
    /// <param name="isLevel"></param>
    private void UpdateAttr(bool isLevel)
    {
        // Below the maximum level, each row shows the current value and the next level's value. At
        // the maximum, only the current value is shown and the next-value columns are hidden.
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax)
        {
            Tab_LevelSealAttr Attr_Data = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);
            Tab_LevelSealAttr Attr_DataNext = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel + 1);
            if (Attr_Data == null)
            {
                return;
            }
            //显示属性
            if(Attr_DataNext == null)
            {
                return;
            }
            for (int i = 0; i < Attr_Data.AttrIdList.Count; i++)
            {
                // Attribute rows are children of BlessingAttr named "0", "1" and so on. There must
                // be one such child for each entry in AttrIdList, or Find returns null.
                GameObject Attr_Obj = m_Attr.transform.Find(i.ToString()).gameObject;
                // An attribute id of -1 marks an unused slot, and the slot is hidden by scaling it
                // to zero.
                if (Attr_Data.AttrIdList[i] == -1)
                {
                    Attr_Obj.transform.localScale = Vector3.zero;
                }
                else
                {
                    //属性名
                    Attr_Obj.transform.GetChild(0).GetComponent<UILabel>().text = UITool.GetFormatAttrName(Attr_Data.AttrIdList[i], true);
                    //当前属性值
                    Attr_Obj.transform.GetChild(1).GetComponent<UILabel>().text = Attr_Data.AttrValueList[i].ToString();
                    //下一等级属性值
                    Attr_Obj.transform.GetChild(2).GetComponent<UILabel>().text = Attr_DataNext.AttrValueList[i].ToString();
                    //战力特殊显示
                    if (i == 3)
                    {
                        // The fourth slot (index 3) is formatted through UIManager.GetAttrValueTxt
                        // instead of a plain ToString, for both the current and the next value.
                        Attr_Obj.transform.GetChild(1).GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(Attr_Data.AttrValueList[i], (EPropertyType)Attr_Data.AttrIdList[i], 0);
                        Attr_Obj.transform.GetChild(2).GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(Attr_DataNext.AttrValueList[i], (EPropertyType)Attr_DataNext.AttrIdList[i], 0);
                    }
                    // Re-shows the next-value column and the fourth child, in case the max-level
                    // branch shrank them on an earlier call.
                    Attr_Obj.transform.GetChild(2).localScale = Vector3.one;
                    Attr_Obj.transform.GetChild(3).localScale = Vector3.one;
                    if (isLevel)
                    {
                        // isLevel is true only when UpdateExp calls after a filled bar, so the
                        // per-row rise effect plays only on level-up.
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01_tip", Attr_Obj.transform.Find("Effect").gameObject, 0, "WS_UI_dengjifenyin_02", 1000);
                    }
                }
            }
        }
        else
        {
            // At or above the maximum, the row looked up is the one whose id equals the table's
            // row count.
            Tab_LevelSealAttr Attr_Data = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameDefines.BlessingMax);
            if (Attr_Data == null)
            {
                return;
            }
            for (int i = 0; i < Attr_Data.AttrIdList.Count; i++)
            {
                GameObject Attr_Obj = m_Attr.transform.Find(i.ToString()).gameObject;
                if (Attr_Data.AttrIdList[i] == -1)
                {
                    Attr_Obj.transform.localScale = Vector3.zero;
                }
                else
                {
                    //属性名
                    Attr_Obj.transform.GetChild(0).GetComponent<UILabel>().text = UITool.GetFormatAttrName(Attr_Data.AttrIdList[i], true);
                    //当前属性值
                    Attr_Obj.transform.GetChild(1).GetComponent<UILabel>().text = Attr_Data.AttrValueList[i].ToString();
                    //战力特殊显示
                    if (i == 3)
                    {
                        Attr_Obj.transform.GetChild(1).GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(Attr_Data.AttrValueList[i], (EPropertyType)Attr_Data.AttrIdList[i], 0);
                    }
                    // The next-value column and the fourth child are hidden because there is no
                    // following level to compare against.
                    Attr_Obj.transform.GetChild(2).localScale = Vector3.zero;
                    Attr_Obj.transform.GetChild(3).localScale = Vector3.zero;
                }
            }
                //满级
        }
        // Swaps slots 9/11 off and 10/12 on whenever the level has reached the maximum, the same
        // state Init and the tab handlers set.
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel >= GameDefines.BlessingMax)
        {
            m_attrlist.m_lstGameObj[9].SetActive(false);
            m_attrlist.m_lstGameObj[10].SetActive(true);

            m_attrlist.m_lstGameObj[11].SetActive(false);
            m_attrlist.m_lstGameObj[12].SetActive(true);
        }
    }

    /// <summary>
    /// 更新道具
    /// </summary>
    private void UpdateItem()
    {
        // The three slots under ItemBlessing show the item ids 103000710, 103000711 and 103000712
        // in order. Each slot receives a fresh CItem carrying only that id, together with its
        // stock count.
        int itemCode = 103000710;
        for (int i = 0; i < 3; i++)
        {
            int number = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemCode);
            GameObject go = m_ItemBlessing.transform.Find(i.ToString()).gameObject;
            Games.Item.CItem data = new Games.Item.CItem();
            data.ItemId = itemCode;
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go, true);
            ctrl.m_TmpTime = null;
            ctrl.ChangeItem(data, BitNum);
            ctrl.SetBtnOnClickNoneBtn();
            string counttext = string.Empty;
            // The count is prefixed with an NGUI color tag, so an empty stack shows its 0 in the
            // first color and any other count in the second.
            if (number == 0)
            {
                
                counttext = "[F93F4C]";
            }
            else
            {
                counttext = "[FBFFFF]";
            }
            counttext += number.ToString();
            ctrl.SetCountLabel(counttext);
            itemCode++;
        }
    }

    /// <summary>
    /// 初始化按钮点击事件
    /// </summary>
    private void InitClick()
    {
        //一键升级
        UIEventListener.Get(m_attrlist.m_lstUIButton[0].gameObject).onClick = OnItemBeginBtnClick;
        // Buttons 2 through 7, six in all, share OnExpRatioBtnClick. Each of them must be named
        // "1", "2" or "3", because the handler parses the name.
        UIEventListener.Get(m_attrlist.m_lstUIButton[1].gameObject).onClick = OnExpBeginBtnClick;
        for (int i = 0; i < 3 * 2; i++)
        {
            UIEventListener.Get(m_attrlist.m_lstUIButton[i + 2].gameObject).onClick = OnExpRatioBtnClick;
        }
        UIEventListener.Get(m_attrlist.m_lstUIButton[8].gameObject).onClick = OnItemBlessingClick;
        UIEventListener.Get(m_attrlist.m_lstUIButton[9].gameObject).onClick = OnExpBlessingClick;
        UIEventListener.Get(m_attrlist.m_lstUIButton[10].gameObject).onClick = OnHelpBtnClick;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // Recomputed on every enable so that the level cap follows the loaded table.
        GameDefines.BlessingMax = DataInstance<Tab_LevelSealAttr>.Instance.ListData.Count;
        //经验值数据
        vData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);
        if (vData == null)
        {
            return;
        }
        //定额转换数据
        m_OneHalfValue = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 1.5f);
        m_DoubleValue = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 2f);
        m_attrlist = transform.GetComponent<AttributeList>();
        // Slots 5–8 switch between the item tab and the experience tab. This pattern selects the
        // item tab, the same as OnItemBlessingClick does.
        m_attrlist.m_lstGameObj[6].SetActive(true); 
        m_attrlist.m_lstGameObj[5].SetActive(false);
        m_attrlist.m_lstGameObj[8].SetActive(false);
        m_attrlist.m_lstGameObj[7].SetActive(true);



        //基础数据
        m_Exp = transform.Find("BlessingExp").gameObject;
        m_ExpBlessing = transform.Find("Blessing/ExpBlessing").gameObject;
        m_ItemBlessing = transform.Find("Blessing/ItemBlessing").gameObject;
        m_Attr = transform.Find("BlessingAttr").gameObject;
        // The two tab bodies are toggled by scale rather than SetActive, so both stay active and
        // can still be found.
        m_ExpBlessing.transform.localScale = Vector3.zero;
        m_ItemBlessing.transform.localScale = Vector3.one;
        //设置固定数据
        m_Exp.transform.Find("Label").GetComponent<UILabel>().text = "Lv." + GameManager.gameManager.PlayerDataPool.BlessingLevel;
        m_Exp.transform.Find("ExpInfo/ExpValue").GetComponent<UILabel>().text = ShowExp(GameManager.gameManager.PlayerDataPool.BlessingLevel);
        m_Exp.transform.Find("ExpInfo/ExpLabel").GetComponent<UILabel>().text = string.Format("{0}/{1}", ShowExp((GameManager.gameManager.PlayerDataPool.curBlessingExp)),ShowExp( vData.Exp));
        // Bar ratio is the current experience over the level's requirement. Example: 600 of 1000
        // gives 0.6.
        m_Exp.transform.Find("ExpInfo").GetComponent<UIProgressBar>().value = (float)(GameManager.gameManager.PlayerDataPool.curBlessingExp) / vData.Exp;

        m_ExpBlessing.transform.Find("1/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16500) + StrDictionary.GetClientDictionaryString(16501);
        m_ExpBlessing.transform.Find("2/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16502);
        m_ExpBlessing.transform.Find("3/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16504);
        // Cost is ceil(scaled exp / rate) with the rate floored at 1 and the result floored at 1.
        // Example: 1500 at rate 400 gives ceil(3.75) = 4. A rate of 0 divides by 1.
        m_ExpBlessing.transform.Find("2/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16503, Math.Max((int)Math.Ceiling((double)(m_OneHalfValue) / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealOneHalfRate, 1L)), 1));
        m_ExpBlessing.transform.Find("3/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16505, Math.Max((int)Math.Ceiling((double)(m_DoubleValue) / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealDoubleRate, 1L)), 1));
        // With no stored experience, the floor of 1 above would still show a cost, so both labels
        // are overwritten with 0.
        if (GameManager.gameManager.PlayerDataPool.BlessingExp == 0)
        {
            m_ExpBlessing.transform.Find("2/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16503, 0);
            m_ExpBlessing.transform.Find("3/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16505, 0);
        }
        //炫光特效
        if (m_ScaleEffect == null)
        {
            // The glow effect is instantiated only once per component. Later enables reuse the
            // existing instance.
            m_ScaleEffect = NGUITools.AddChild(transform.Find("Scale/Effect").gameObject, m_attrlist.m_lstGameObj[0]);
        }
        m_attrlist.m_lstGameObj[1].SetActive(true);
        m_ItemBtn = m_attrlist.m_lstGameObj[14];
        m_ExpBtn = m_attrlist.m_lstGameObj[15];
        m_ItemRoot01 = m_attrlist.m_lstGameObj[17];
        m_ItemRoot02 = m_attrlist.m_lstGameObj[18];
        m_ItemRoot03 = m_attrlist.m_lstGameObj[19];
        m_LabItemBtn = m_attrlist.m_lstLabel[0];
        m_LabExpBtn = m_attrlist.m_lstLabel[1];
        m_BtnItem = m_attrlist.m_lstUIButton[0];
        m_BtnExp = m_attrlist.m_lstUIButton[1];
        m_HasExp = m_attrlist.m_lstGameObj[20].GetComponent<UILabel>();
        UIManager.SetLabel(m_HasExp, StrDictionary.GetClientDictionaryString(16542, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.BlessingExp)));

        // Clears every rate highlight and selects rate 1 again, so each time the panel opens it
        // starts at the free rate.
        for (int i = 1; i < 4; i++)
        {
            m_ExpBlessing.transform.Find(i + "/Select").localScale = Vector3.zero;
        }
        m_ExpBlessing.transform.Find("1/Select").localScale = Vector3.one;
        m_ExpRatio = 1;
        //难度Item----
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel >= GameDefines.BlessingMax)
        {
            m_attrlist.m_lstGameObj[9].SetActive(false);
            m_attrlist.m_lstGameObj[10].SetActive(true);

            m_attrlist.m_lstGameObj[11].SetActive(false);
            m_attrlist.m_lstGameObj[12].SetActive(true);
        }
        else
        {
            m_attrlist.m_lstGameObj[9].SetActive(true);
            m_attrlist.m_lstGameObj[10].SetActive(false);

            m_attrlist.m_lstGameObj[11].SetActive(true);
            m_attrlist.m_lstGameObj[12].SetActive(false);
        }

        // Adds a child from the template in slot 2 only when slot 1 has no children yet, so
        // repeated enables do not stack copies.
        if (m_attrlist.m_lstGameObj[1].transform.childCount == 0)
        {
            NGUITools.AddChild(m_attrlist.m_lstGameObj[1], m_attrlist.m_lstGameObj[2]);
        }
        //title
		UICommonTitle title =  CheckAndAddComp<UICommonTitle>(m_attrlist.m_lstGameObj [13], true);
        // Sets up the shared title bar with id 423 and four currency types, and routes its close
        // button to OnCloseBtnClick.
        title.Init(423, true, false, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
        title.SetTitle(StrDictionary.GetClientDictionaryString(16532));
        title.closeCallBack = OnCloseBtnClick;
        //战力
		CombatList = CheckAndAddComp<CombatShow> (m_attrlist.m_lstGameObj [16], true);
        // The combat power display shows GetPower of the current level, using the same 423 id as
        // the title.
        CombatList.SetCombat(GetPower(GameManager.gameManager.PlayerDataPool.BlessingLevel), false, true, 423);
        // Must run after the labels and buttons above are cached, because it writes to them.
        UpdateBlessingBtnState();
    }

    /// <summary>
    /// 道具充能button
    /// </summary>
    /// <param name="go"></param>
    public void OnItemBlessingClick(GameObject go)
    {//道具充能显示界面
        // Shows the item tab: scales its body up and the experience body down, toggles slots 5–8,
        // and darkens the item label while lightening the experience label.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.UI_OPEN, 1.0f);
        m_ItemBlessing.transform.localScale = Vector3.one;
        m_ExpBlessing.transform.localScale = Vector3.zero;
        m_attrlist.m_lstGameObj[6].SetActive(true);
        m_attrlist.m_lstGameObj[5].SetActive(false);
        m_attrlist.m_lstGameObj[8].SetActive(false);
        m_attrlist.m_lstGameObj[7].SetActive(true);
        m_ExpBtn.transform.Find("Label").GetComponent<UILabel>().color = Utils.GetColorByString("FFE9C0");
        m_ItemBtn.transform.Find("Label").GetComponent<UILabel>().color = Utils.GetColorByString("1C2832");
        //显示难度值
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel >= GameDefines.BlessingMax)
        {
            m_attrlist.m_lstGameObj[9].SetActive(false);
            m_attrlist.m_lstGameObj[10].SetActive(true);
            m_attrlist.m_lstGameObj[11].SetActive(false);
            m_attrlist.m_lstGameObj[12].SetActive(true);
        }


    }

    /// <summary>
    /// 经验充能button
    /// </summary>
    /// <param name="go"></param>
    public void OnExpBlessingClick(GameObject go)
    {//经验充能显示界面
        // Mirror of OnItemBlessingClick for the experience tab: slots 5 and 8 are on, 6 and 7 off,
        // and the label colors are swapped.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.UI_OPEN, 1.0f);
        m_ItemBlessing.transform.localScale = Vector3.zero;
        m_ExpBlessing.transform.localScale = Vector3.one;
        m_attrlist.m_lstGameObj[5].SetActive(true);
        m_attrlist.m_lstGameObj[6].SetActive(false);
        m_attrlist.m_lstGameObj[7].SetActive(false);
        m_attrlist.m_lstGameObj[8].SetActive(true);
        m_ExpBtn.transform.Find("Label").GetComponent<UILabel>().color = Utils.GetColorByString("1C2832");
        m_ItemBtn.transform.Find("Label").GetComponent<UILabel>().color = Utils.GetColorByString("FFE9C0");
        //显示难度值
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel >= GameDefines.BlessingMax)
        {
            m_attrlist.m_lstGameObj[9].SetActive(false);
            m_attrlist.m_lstGameObj[10].SetActive(true);
            m_attrlist.m_lstGameObj[11].SetActive(false);
            m_attrlist.m_lstGameObj[12].SetActive(true);
        }

    }

    /// <summary>
    /// 道具充能的一键充能
    /// </summary>
    /// <param name="go"></param>
    public void OnItemBeginBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.CLICK, 1.0f);
        //道具是否可以消耗判断
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000710) <= 0
            && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000711) <= 0
            && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000712) <= 0)
        {
			MessageTipManager.ShowTips(2108);//道具不足
            return;
        }
        else
        {
            //发送消息
            CG_RequestLevelSealLevelUp msg = new CG_RequestLevelSealLevelUp();
            // Type 2 is the item request. Unlike ClickOk, it sends no CostType.
            msg.Type = 2;
            NetworkSystem.Instance.SendMessage(msg);
            // Clears both experience flags, so the next Tips call stays silent and UpdatePanel
            // leaves BlessingExp untouched.
            isExp = false;
            m_isExpBlessing = false;
            // Counts are snapshotted here, right after sending, for the later comparison in
            // PlayLevelUpEffect.
            m_ItemHaveCount01 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000710);
            m_ItemHaveCount02 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000711);
            m_ItemHaveCount03 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000712);
        }
    }
    /// <summary>
    /// 持续挑战
    /// </summary>
    /// <returns></returns>
    private IEnumerator ItemBlessing()
    {
        yield return new WaitForSeconds(0);
        // Creates a repeating timer that calls OnClickLevel at a 0.2 interval. Its id is kept in
        // timerId so that OnStopBtnClick can remove it.
        timerId = CreateAndAddTimer(0, 0.2f, -1, false, OnClickLevel);
    }
    private int timerId = -1;
    /// <summary>
    /// 结束挑战
    /// </summary>
    public void OnStopBtnClick()
    {
        // Restores the begin control, hides the stop control, then removes the repeating timer.
        m_ItemBlessing.transform.Find("begin").localScale = Vector3.one;
        m_ItemBlessing.transform.Find("stop").localScale = Vector3.zero;
        CheckAndRemoveTimer(timerId);
    }

    /// <summary>
    /// 点击道具充能-------一键充能
    /// </summary>
    /// <param name="o"></param>
    private void OnClickLevel(object o)
    {
        // Sends one item request if any of the three ids has stock, checking them in ascending
        // order and stopping at the first match. When all are empty, it shows tip 1713 and stops
        // the timer.
        int itemCode = 103000710;
        for (int i = 0; i < 3; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemCode) > 0)
            {
                CG_RequestLevelSealLevelUp msg = new CG_RequestLevelSealLevelUp();
                msg.Type = 2;
                NetworkSystem.Instance.SendMessage(msg);
                return;
            }
            itemCode++;
        }
        //道具不足提示//--1713--
        MessageTipManager.ShowTips(1713);
        OnStopBtnClick();
    }

    /// <summary>
    /// 经验充能Ratiobutton
    /// </summary>
    /// <param name="go"></param>
    public void OnExpRatioBtnClick(GameObject go)
    {
        // Moves the highlight to the clicked rate and records the cost and experience for that
        // rate, for use by OnExpBeginBtnClick and Tips.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.CLICK, 1.0f);
        for (int i = 1; i < 4; i++)
        {
            m_ExpBlessing.transform.Find(i + "/Select").localScale = Vector3.zero;
        }
        m_ExpBlessing.transform.Find(go.name + "/Select").localScale = Vector3.one;
        // int.Parse throws unless the button's name is a plain integer. Names outside 1–3 fall to
        // the default case and leave m_cost unchanged.
        m_ExpRatio = int.Parse(go.name);

        switch (m_ExpRatio)
        {
            case 1:
                m_cost = 0;
                break;
            case 2:
                // Same cost formula as the label: rate 2 uses LevelSealOneHalfRate, and m_GetExp
                // is BlessingExp × 1.5.
                m_cost = (Math.Max((int)Math.Ceiling((double)(m_OneHalfValue) / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealOneHalfRate, 1L)), 1));
                m_GetExp = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 1.5f);
                break;
            case 3:
                // Rate 3 uses LevelSealDoubleRate, and m_GetExp is BlessingExp × 2.
                m_cost = (Math.Max((int)Math.Ceiling((double)(m_DoubleValue) / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealDoubleRate, 1L)), 1));
                m_GetExp = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 2f);
                break;
            default: break;
        }

    }

    /// <summary>
    /// 经验充能的一键充能
    /// </summary>
    /// <param name="go"></param>
    public void OnExpBeginBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.CLICK, 1.0f);
        //判断积累经验是否为0
        if (GameManager.gameManager.PlayerDataPool.BlessingExp == 0)
        {
            MessageTipManager.ShowTips(16526);//充能开启提示
            return;
        }
        else
        {
            // Paid rates first open an OK/Cancel box showing m_cost and "150%" or "200%", and
            // ClickOk runs only on OK. Rate 1 sends at once.
            if (m_ExpRatio == 2 || m_ExpRatio == 3)
            {
                string ratio = "";
                if (m_ExpRatio == 2)
                {
                    ratio = "150%";
                }
                else
                {
                    ratio = "200%";
                }
                string content = StrDictionary.GetClientDictionaryString(16548, m_cost, ratio);
                string name = StrDictionary.GetClientDictionaryString(1672014);
                MessageBoxLogic.OpenOKCancelBox(content, name, ClickOk);
                return;
            }
            ClickOk();
        }
    }

    /// <summary>
    /// Sends the experience request and sets both flags, which Tips and UpdatePanel check when the
    /// server's events arrive.
    /// </summary>
    private void ClickOk()
    {
        CG_RequestLevelSealLevelUp msg = new CG_RequestLevelSealLevelUp();
        msg.Type = 1;
        // CostType is the rate minus one: 0, 1 or 2.
        msg.CostType = m_ExpRatio - 1;
        NetworkSystem.Instance.SendMessage(msg);
        isExp = true;
        m_isExpBlessing = true;
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void OnCloseBtnClick()
    {
        RemoveCoroutine(ItemBlessing());
    }



    /// <summary>
    /// 帮助
    /// </summary>
    /// <param name="go"></param>
    public void OnHelpBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.UI_OPEN, 1.0f);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(16507), StrDictionary.GetClientDictionaryString(16506));
    }

    /// <summary>
    /// 更新面板
    /// </summary>
    /// <param name="Exp">刷新的经验</param>
    /// <param name="islevel">是否升级</param>
    public void UpdatePanel(long Exp,bool islevel ,int oldlevel)
    {
        //更新红点
        RedBtn();
        // Refreshes the red dots and the item counts first, because either kind of request can
        // change stock or experience.
        UpdateItem();
        if (m_isExpBlessing)
        {
            // After an experience request, all stored experience counts as spent, so the local
            // BlessingExp is zeroed before the labels below are recomputed.
            m_Exp.transform.Find("ExpInfo/ExpValue").GetComponent<UILabel>().text = ShowExp(0);
            GameManager.gameManager.PlayerDataPool.BlessingExp = 0;
        }

        //更新经验和属性
        float preValue = m_Exp.transform.Find("ExpInfo").GetComponent<UIProgressBar>().value;
        // Ratio against the pre-update requirement. On a level-up it is recomputed below against
        // the new level's row.
        float value = (float)Exp / vData.Exp;
        if (islevel)
        {
            // On level-up the old row is kept for the full-bar pass and vData moves to the new
            // level. If either row is missing, the panel stops updating here.
            vOldData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(oldlevel);
            vData = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);
            if (vOldData == null)
            {
                return;
            }
            if (vData == null)
            {
                return;
            }
            value = (float)Exp / vData.Exp;
            // Animates from the current value up to full, then from 0 to the new ratio. Example:
            // 0.7 to full, then 0 to 0.3.
            AddAndProcessCoroutine(UpdateExp(preValue, 1, value, GameManager.gameManager.PlayerDataPool.curBlessingExp));          
            

        }
        else
        {
            // Without a level-up, the bar just moves from the previous value toward the new ratio,
            // and the second pass has a target of 0.
            AddAndProcessCoroutine(UpdateExp(preValue, value, 0, GameManager.gameManager.PlayerDataPool.curBlessingExp));
        }
        //固定数据随时更新
        m_Exp.transform.Find("Label").GetComponent<UILabel>().text = "Lv." + GameManager.gameManager.PlayerDataPool.BlessingLevel;
        m_Exp.transform.Find("ExpInfo/ExpValue").GetComponent<UILabel>().text = ShowExp(GameManager.gameManager.PlayerDataPool.BlessingLevel);
        if (CombatList != null)
        {
            CombatList.SetCombat(GetPower(GameManager.gameManager.PlayerDataPool.BlessingLevel), false, true, 423);
        }
        //定额转换数据
        m_OneHalfValue = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 1.5f);
        m_DoubleValue = Convert.ToInt64(GameManager.gameManager.PlayerDataPool.BlessingExp * 2f);
        m_ExpBlessing.transform.Find("2/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16503, Math.Max((int)Math.Ceiling((double)(m_OneHalfValue) / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealOneHalfRate, 1L)), 1));
        m_ExpBlessing.transform.Find("3/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16505, Math.Max((int)Math.Ceiling((double)(m_DoubleValue) / (double)Math.Max(GameManager.gameManager.ServerCfg.LevelSealDoubleRate, 1L)), 1));
        if (GameManager.gameManager.PlayerDataPool.BlessingExp == 0)
        {
            m_ExpBlessing.transform.Find("2/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16503, 0);
            m_ExpBlessing.transform.Find("3/value").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16505, 0);
        }
        UIManager.SetLabel(m_HasExp, StrDictionary.GetClientDictionaryString(16542, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.BlessingExp)));
        // Re-checks the cap, since this update may have reached the last level.
        UpdateBlessingBtnState();
    }
    /// <summary>
    /// 更新经验值
    /// </summary>
    /// <param name="curExp"></param>
    /// <param name="Exp"></param>
    /// <returns></returns>
    private IEnumerator UpdateExp(float curExp,float Exp,float Exp2,long expValue)
    {
        // Steps the bar by 0.1 every 0.02 seconds. Each step writes the value before adding, so
        // for 0.35 to 0.8 the bar shows 0.35, 0.45 … 0.75. If the start is already at or above the
        // target, no step runs.
        float exp = curExp;
        while (exp < Exp)
        {
            long maxExp = 0;
            // A target of exactly 1.0 marks the level-up pass, so the label's denominator is the
            // old row's requirement. Otherwise it is the current row's.
            if (Exp == 1.0f)
            {
                maxExp = vOldData.Exp;
            }
            else
            {
                maxExp = vData.Exp;
            }
            yield return new WaitForSeconds(0.02f);
            m_Exp.transform.Find("ExpInfo").GetComponent<UIProgressBar>().value = exp;
            // The numerator stays at the fixed expValue passed in. Only the bar itself moves
            // during the animation.
            m_Exp.transform.Find("ExpInfo/ExpLabel").GetComponent<UILabel>().text = string.Format("{0}/{1}", ShowExp(expValue), ShowExp(maxExp));
            m_attrlist.m_lstGameObj[1].SetActive(true);
            exp += 0.1f; ;
        }
        //经验增加满
        if (Exp == 1.0f)
        {
            // After the full bar, the attribute rows refresh with the level-up effect, the
            // level-up visuals play, and the bar restarts from 0 toward Exp2.
            UpdateAttr(true);
            PlayLevelUpEffect();
            exp = 0;
            while (exp < Exp2)
            {
                yield return new WaitForSeconds(0.02f);
                m_Exp.transform.Find("ExpInfo").GetComponent<UIProgressBar>().value = exp;
                m_Exp.transform.Find("ExpInfo/ExpLabel").GetComponent<UILabel>().text = string.Format("{0}/{1}", ShowExp(expValue), ShowExp(vData.Exp));
                m_attrlist.m_lstGameObj[1].SetActive(true);
                exp += 0.1f; ;
            }
        }
        else
        {
            // Without a level-up, the rows refresh with no effect.
            UpdateAttr(false);
        }
    }


    /// <summary>
    /// 计算战力
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    private int GetPower(int nId)
    {
        // Power is the sum of each attribute's value times its Tab_AttrPowerBase ratio, rounded to
        // int. Ids without a power row add nothing.
        float power = 0;
        // Ids that are a multiple of 10000 are bumped by one. Example: level 0 reads row 1, and
        // 20000 reads row 20001.
        if ((nId % 10000) == 0)
        {
            nId++;
        }
        // A missing row gives a power of 0.
        Tab_LevelSealAttr id_Data = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(nId);
        if (id_Data == null)
        {
            return 0;
        }
        for (int i = 0; i < id_Data.AttrIdList.Count; i++)
        {
            var PowerData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(id_Data.AttrIdList[i]);
            if (PowerData != null)
            {
                power += PowerData.Ratio * id_Data.AttrValueList[i];
            }
        }
        return Convert.ToInt32(power);
    }

    /// <summary>
    /// 经验tip显示
    /// </summary>
    public void Tips()
    {
        // Handles Event_BlessingTips. Only after an experience request does it show 16525 for the
        // free rate, or 16508 with the cost and experience for a paid rate.
        if (isExp)
        {
            if (m_ExpRatio == 1)
            {
                MessageTipManager.ShowTips(16525);
            }
            else
            {
                MessageTipManager.ShowTips(16508, m_cost, m_GetExp);
            }
        }
    }

    /// <summary>
    /// 升级特效
    /// </summary>
    public void PlayLevelUpEffect()
    {
        // Plays the blessing sound and two effects, then adds a consumption effect on each item
        // slot whose count has fallen below the snapshot from OnItemBeginBtnClick.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.UI_COMMON_BLESSING, 1.0f);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_dengjifenyin_02", transform.Find("Scale/Effect").gameObject, 0, "BG_FirstEffect", 5000);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_03", m_Exp.transform.Find("ExpInfo/EffectRoot").gameObject, 0, "BG_FirstEffect", 1000);
        //物品消耗特效
        //数量发生变化才会调用
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000710) < m_ItemHaveCount01)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_ItemRoot01, 0, "ItemEffect", 1000);
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000711) < m_ItemHaveCount02)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_ItemRoot02, 0, "ItemEffect", 1000);
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103000712) < m_ItemHaveCount03)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_ItemRoot03, 0, "ItemEffect", 1000);
        }
    }
    /// <summary>
    /// Display bit number passed to UIItemCtrl.ChangeItem. Awake assigns it from item show type
    /// 11000.
    /// </summary>
    private int BitNum = -1;

    /// <summary>
    /// 经验格式转化
    /// </summary>
    /// <param name="Exp"></param>
    /// <returns></returns>
    private string ShowExp(long Exp) {
        // X, Y and Z are 10^4, 10^8 and 10^12. Values below X print as they are. Larger values are
        // divided by the highest unit not above them and shown with two truncated decimals plus
        // that unit's dictionary suffix.
        int X = 10000;
        int Y = 10000 * X;
        long Z = 10000L * Y;

        if (Exp < X) {
            return Exp.ToString();
        } else if (Exp < Y) {
            // Example: 123456 gives 12 and 3456/100 = 34, so "12.34" plus suffix 16533.
            return (Exp/ X).ToString() + "." + ((Exp % X) / (X/100)).ToString("00") + StrDictionary.GetClientDictionaryString(16533);

        }
       else if (Exp < Z)
       {
            // Example: 250000000 gives 2 and 50000000/1000000 = 50, so "2.50" plus suffix 16534.
            return (Exp /Y).ToString() + "." + ((Exp % Y) / (Y/100)).ToString("00") + StrDictionary.GetClientDictionaryString(16534);

        }
       else
       {
            // From 10^12 upward, the same split uses Z and suffix 16535.
            return (Exp / Z).ToString() + "." + ((Exp % Z) / (Z/100)).ToString("00") + StrDictionary.GetClientDictionaryString(16535);

        }
    }

    /// <summary>
    /// 显示红点
    /// </summary>
    private void RedBtn()
    {
        // Slot 3 is the item dot and slot 4 the experience dot. Both are hidden at the level cap.
        int itemCode = 103000710;
        bool redTips = false;
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax)
        {
        for (int i = 0; i < 3; i++)
        {
            // The item dot lights if any of the three consecutive ids has stock.
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemCode) > 0)
            {

                redTips = true;
            }
            itemCode++;
        }
        if (redTips)
        {
            m_attrlist.m_lstGameObj[3].SetActive(true);
        }
        else
        {
            m_attrlist.m_lstGameObj[3].SetActive(false);
        }
        //经验红点显示
        if (GameManager.gameManager.PlayerDataPool.BlessingExp + GameManager.gameManager.PlayerDataPool.curBlessingExp >= vData.Exp)
        {
            // The experience dot lights when the stored and current experience together reach the
            // requirement. Example: 500 + 600 against 1000 lights it.
            m_attrlist.m_lstGameObj[4].SetActive(true);
        }
        else
        {
            m_attrlist.m_lstGameObj[4].SetActive(false);
        }
        }
        else
        {
            m_attrlist.m_lstGameObj[3].SetActive(false);
            m_attrlist.m_lstGameObj[4].SetActive(false);
        }
    }
    /// <summary>
    /// 默认选中相应红点
    /// </summary>
    private void TickRed()
    {
        // Opens on whichever tab has work to do: experience if its red dot is on, otherwise items.
        // Because of this, RedBtn must run first.
        if (m_attrlist.m_lstGameObj[4].activeSelf)
        {
            OnExpBlessingClick(this.gameObject);
        }
        else
        {
            OnItemBlessingClick(this.gameObject);
        }
    }


    /// <summary>
    /// 升级按钮状态显示
    /// </summary>
    private void UpdateBlessingBtnState()
    {
        // The cap here is the last row's ID, not the row count used elsewhere.
        var dataList = DataInstance<Tab_LevelSealAttr>.Instance.ListData;

        if (dataList == null)
        {
            return;
        }
        var lastItem = dataList[dataList.Count - 1];
        // At or past that ID, both action buttons are disabled and labelled 16546.
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel >= lastItem.ID)
        {
            m_LabExpBtn.text = StrDictionary.GetClientDictionaryString(16546);
            m_LabItemBtn.text = StrDictionary.GetClientDictionaryString(16546);
            m_BtnExp.isEnabled = false;
            m_BtnItem.isEnabled = false;
            return;
        }
        // Below the cap, the experience and item buttons get their own labels and are enabled
        // again.
        m_LabExpBtn.text = StrDictionary.GetClientDictionaryString(16545);
        m_LabItemBtn.text = StrDictionary.GetClientDictionaryString(16544);
        m_BtnExp.isEnabled = true;
        m_BtnItem.isEnabled = true;
    }
}
