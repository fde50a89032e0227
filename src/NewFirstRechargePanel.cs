/*
 * Shows a multi-day first-recharge gift panel with three tabs. The selected tab (m_CurID 0..2) is
 * added to PlayerDataPool.NewFirstTabID to pick a Tab_OperationActivityGift row. InitItemList
 * builds the reward grid and the model or card preview from that row. UpdateBtnState picks buy,
 * claim or claimed from mission data and the number of days since the first recharge, then
 * refreshes tab highlights and per-tab red points. Tab clicks reload the row and rebuild
 * everything. Two events keep the buttons and model visibility current while the panel is enabled.
 */
#pragma warning disable 0219
using UnityEngine;
using Garrevex;
using System.Collections.Generic;
using System;
using Games.Mission;
using Games.Item;

public class NewFirstRechargePanel : ComponentBase
{
    /// <summary>
    /// Not read or written anywhere in this class.
    /// </summary>
    List<int> ItemList = new List<int>();
    UIGrid m_ItemGrid;
    GameObject m_Item;
    UISprite m_Sprite1;
    UISprite m_Sprite2;
    UILabel m_TipsLabel;
    UIButton m_PayBtn;
    UIButton m_GetBtn;
    GameObject m_HasGotObj; //已领取
    CombatShow m_Combat;
    GameObject m_GetRedPoint; //领取按钮红点
    List<UIButton> m_BtnList = new List<UIButton>();
    List<GameObject> m_BtnObjList = new List<GameObject>(); //按钮白底显示
    /// <summary>
    /// One red point per tab, in tab order; filled from attribute slots 15 to 17 and sized to match
    /// the three tab buttons.
    /// </summary>
    GameObject[] m_BtnRedPoint = new GameObject[3];

    UIButton m_Btn1;
    UIButton m_Btn2;
    UIButton m_Btn3;

    GameObject m_CardShowObj;
    UISprite m_CardShowSp;
    UIModel m_Model;
    UILabel m_PriceLabel;
    GameObject itemRoot01;
    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call for the reward icons.
    /// </summary>
    int m_BitNum;
 
    /// <summary>
    /// The current gift row. It stays null until GetTab finds a row, and every refresh method
    /// returns early while it is null.
    /// </summary>
    Tab_OperationActivityGift vTab = null;
    /// <summary>
    /// Zero-based tab index. It is added to NewFirstTabID to get the row ID and compared with the
    /// number of days since the first recharge.
    /// </summary>
    int m_CurID = 0;
    public override void Awake()
    {
        // The order matters. GetTab must set vTab and InitInspec must wire the controls before
        // InitItemList uses both. OnEnable is then called directly so the buttons are evaluated
        // and both events are registered.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        GetTab();
        InitInspec();
        InitItemList();
        OnEnable();
    }

    public override void OnEnable()
    {
        UpdateBtnState();
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewFirstRedPoint, UpdateBtnState);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_NewFirstRechargeUIModelUpdate, UpdateUIModel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewFirstRedPoint, UpdateBtnState);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_NewFirstRechargeUIModelUpdate, UpdateUIModel);
    }


    /// <summary>
    /// Unregisters both event handlers so that CEventManager no longer calls back into a destroyed
    /// panel.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }


    void InitInspec()
    {
        // Depends on a fixed layout of the attribute list: slots 0 to 11 hold controls and tabs,
        // 12 to 14 the tab backgrounds, 15 to 17 the red points, and 18 the card preview.
        // Reordering the prefab list breaks this mapping.
        AttributeList attrList = GetAttrList();
        m_ItemGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Item = attrList.m_lstGameObj[1];
        m_Sprite1 = attrList.m_lstGameObj[2].GetComponent<UISprite>();
        m_Sprite2 = attrList.m_lstGameObj[3].GetComponent<UISprite>();
        m_TipsLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_PayBtn = attrList.m_lstGameObj[5].GetComponent<UIButton>();
        m_GetBtn = attrList.m_lstGameObj[6].GetComponent<UIButton>();
        m_HasGotObj = attrList.m_lstGameObj[7];
        m_Model = CheckAndAddComp<UIModel>(attrList.m_lstGameObj[8]);
        m_Btn1 = attrList.m_lstGameObj[9].GetAndAddComponent<UIButton>();
        m_Btn2 = attrList.m_lstGameObj[10].GetAndAddComponent<UIButton>();
        m_Btn3 = attrList.m_lstGameObj[11].GetAndAddComponent<UIButton>();
        m_BtnList.Add(m_Btn1);
        m_BtnList.Add(m_Btn2);
        m_BtnList.Add(m_Btn3);
        m_BtnObjList.Clear();
        for (int i = 0; i < 3; i++)
        {
            m_BtnObjList.Add(attrList.m_lstGameObj[12 + i]);
        }
        for (int i = 0; i < m_BtnRedPoint.Length; i++)
        {
            m_BtnRedPoint[i] = attrList.m_lstGameObj[15 + i];
        }

        // These children are found by name ("Combat", "RedPoint", "Price"), so renaming them in
        // the prefab causes a null reference here.
        m_Combat = CheckAndAddComp<CombatShow>(transform.Find("Combat").gameObject);
        m_GetRedPoint = m_GetBtn.transform.Find("RedPoint").gameObject;
        m_PriceLabel = m_PayBtn.transform.Find("Price").GetComponent<UILabel>();
        m_CardShowObj = attrList.m_lstGameObj[18];
        m_CardShowSp = attrList.m_lstSprite[0];
        m_PayBtn.onClick.Add(new EventDelegate(BuyBtnOnclick));
        m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
        // All three tabs share one handler, which identifies the tab by parsing the GameObject's
        // name.
        UIEventListener.Get(m_Btn1.gameObject).onClick = BtnOnClick;
        UIEventListener.Get(m_Btn2.gameObject).onClick = BtnOnClick;
        UIEventListener.Get(m_Btn3.gameObject).onClick = BtnOnClick;
    }

    public void GetTab()
    {
        // For example, NewFirstTabID 1700 with m_CurID 2 looks up row 1702. If that row is
        // missing, vTab keeps the previous row instead of becoming null.
        int id = GameManager.gameManager.PlayerDataPool.NewFirstTabID + m_CurID;
        var tab = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(id);
        if (tab != null)
        {
            vTab = tab;
        }
    }

    // 初始化物品列表
    void InitItemList()
    {
        if (vTab == null)
        {
            return;
        }
        string vSpriteName = "";
        // The hundreds part of the row ID selects the title sprite. For example, 1702 / 100 = 17
        // selects "NewFirstWorld2". Any other base leaves the sprite name empty.
        var xBaseId = vTab.ID / 100;
        switch (xBaseId)
        {
            case 16:
                {
                    vSpriteName = "NewFirstWorld1";
                    break;
                }
            case 17:
                {
                    vSpriteName = "NewFirstWorld2";
                    break;
                }
            case 18:
                {
                    vSpriteName = "NewFirstWorld3";
                    break;
                }
        }
        // Both previews are hidden first, so only the one matching ShowType is shown. Any ShowType
        // other than -1, 1 or 2 shows neither.
        m_Model.gameObject.SetActive(false);
        m_CardShowObj.SetActive(false);

        if (vTab.ShowType == -1)
        {
            m_Model.gameObject.SetActive(true);
            Tab_CharModel charModelTable = DataInstance<Tab_CharModel>.Instance.GetDataById(vTab.showModel);
            if (charModelTable != null)
            {
                m_Model.ShowUIModel(charModelTable.ResPath, charModelTable.Id);
            }
        }
        else if (vTab.ShowType == 1)
        {
            m_CardShowObj.gameObject.SetActive(true);
            Tab_ChapterCardBase xChapterCardTable = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vTab.showModel);
            if (xChapterCardTable != null)
            {
                UIManager.SetCardIcon(m_CardShowSp, xChapterCardTable.CardIconName, 0);
            }
        }
        else if (vTab.ShowType == 2)
        {
            m_Model.gameObject.SetActive(true);
            // The job-specific model ID is showModel plus MenPai / 10. For example, showModel 500
            // with MenPai 23 gives model 502.
            var xJobID = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
            Tab_CharModel charModelTable = DataInstance<Tab_CharModel>.Instance.GetDataById(vTab.showModel + xJobID);
            if (charModelTable != null)
            {
                m_Model.ShowUIModel(charModelTable.ResPath, charModelTable.Id);
            }
        }
        // A Power of -1 skips the combat update, so CombatShow keeps whatever value it last
        // showed.
        if (vTab.Power != -1)
        {
            m_Combat.SetCombat(vTab.Power);
        }
        m_Sprite2.spriteName = vSpriteName;
        // Entries left from a previously shown tab are hidden before the grid is refilled from the
        // same root.
        NGUITools.HideChildren(m_ItemGrid, itemRoot01, 0);

        //第0个为职业礼包
        CItem xItem = new CItem();
        // MenPai / 10 is used as a 1-based index into GiftJobIDList. For example, MenPai 23 reads
        // index 1. This requires MenPai / 10 to be at least 1 and no greater than the list's
        // count.
        int itemId = vTab.GiftJobIDList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
        
        GameObject obj = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_Item);
        UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj);
        xItem.ItemId = itemId;
        xItem.ItemCount = vTab.GiftJobNum;
        itemCtrl.ChangeItem(xItem, m_BitNum);
        itemCtrl.ChangeItem(xItem, m_BitNum);
        itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        obj.transform.localPosition = new Vector3(0, 0, -1500);
        //剩余的是固定礼包
        for (int index = 0; index < vTab.GiftIDList.Count; index++)
        {
            // A -1 in either the ID or the count skips that slot. GiftNumList is read at the same
            // index, so it must be at least as long as GiftIDList.
            if (vTab.GiftIDList[index] == -1 || vTab.GiftNumList[index] == -1)
            {
                continue;
            }
            GameObject xObj = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_Item);
            UIItemCtrl xCtrl = CheckAndAddComp<UIItemCtrl>(xObj);
            CItem xItemInfo = new CItem();
            xItemInfo.ItemId = vTab.GiftIDList[index];
            xItemInfo.ItemCount = vTab.GiftNumList[index];
            xCtrl.ChangeItem(xItemInfo, m_BitNum);
            xCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            xObj.transform.localPosition = new Vector3(0, 0, -1500);
        }

        // Repositioning after all entries are added lays out the job gift first, followed by the
        // fixed gifts that were not skipped.
        m_ItemGrid.Reposition();
        UpdateBtnState();
    }

    //更新按钮状态 购买/领取/已领取
    void UpdateBtnState()
    {
        if (vTab == null)
        {
            return;
        }
        // Each row has its own claim bit, one above its last two ID digits. For example, row 1601
        // gives xDays 2 and tests mask 1 << 2 = 4 in the row's mission data.
        int xDays = vTab.ID % 100 + 1;
        m_PayBtn.gameObject.SetActive(false);
        m_GetBtn.gameObject.SetActive(false);
        m_HasGotObj.gameObject.SetActive(false);
        m_GetRedPoint.gameObject.SetActive(false);
        var xTemp = GameManager.gameManager.MissionManager.Missions;
        // "Bought" means total RMB recharge has reached the row's Param threshold; it does not
        // refer to a purchase of this particular gift.
        bool bIsBuy = xTemp.GetMissionDataById(EMissionDataId.EMD_TotalRMBRechargeMoney) >= vTab.Param;
        int xRewardEndTIme = xTemp.GetMissionDataById((EMissionDataId)vTab.MDId);
        bool bIsReward = (bIsBuy) && ((xRewardEndTIme & (1 << xDays)) == 0);   // 说明没领
        // The claim button is disabled until enough days have passed, so the third branch below
        // shows a visible but unusable button.
        m_GetBtn.isEnabled = CanGetTodayReward();
        // The branches are checked in order. Not bought shows the pay button. Bought, unclaimed
        // and day reached shows an active claim button with a red point. Day not reached shows the
        // disabled claim button. Anything else (bought and already claimed) shows the claimed
        // marker.
        if (!bIsBuy)    // 购买状态 且点击跳转到礼包购买面板
        {
            m_PayBtn.gameObject.SetActive(true);
        }
        else if (bIsReward && CanGetTodayReward())  // 说明购买且领取状态
        {
            m_GetBtn.gameObject.SetActive(true);
            m_GetRedPoint.gameObject.SetActive(true);
        }
        else if (!CanGetTodayReward())
        {
            m_GetBtn.gameObject.SetActive(true);
        }
        else //已领取状态
        {
            m_HasGotObj.gameObject.SetActive(true);
        }
        // 三个按钮状态更新
        UpdateThreeBtnState();
        // 红点
        SetThreeBtnRedPoint();
    }
    /// <summary>
    /// Uses the RMB price only when IsBuyRMB finds a linked row; otherwise it shows a fixed
    /// dictionary string. For example, Price 600 with RebateRate 1 is formatted as "6.00".
    /// </summary>
    void SetBuyPrice()
    {
        if (vTab == null)
        {
            return;
        }
        Tab_RMB vTabRMB;
        if (IsBuyRMB(vTab, out vTabRMB))
        {
            m_PriceLabel.text = StrDictionary.GetClientDictionaryString(60000517,
                ((vTabRMB.Price / 100.00) * GameManager.Instance.RebateRate).ToString("f2"));
        }
        else
        {
            m_PriceLabel.text = StrDictionary.GetClientDictionaryString(2011401);
        }
    }

    #region
    // 可购买
    bool CanBuyItemByRefresh(int vCurRMBID)
    {
        // This local Tab_RMB hides the class field vTab inside this method. A missing row returns
        // false; a refresh type of ERF_None or any unlisted type returns true.
        Tab_RMB vTab = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vTab == null)
        {
            return false;
        }
        bool bCan = true;
        int nOldTime = -1;
        int nNowMonth = -1;
        switch ((ERefreshType)vTab.RefreshType)
        {
            case ERefreshType.Daily:
                {
                    // A negative MDId means there is no counter to check, so buying is not
                    // allowed.
                    if (vTab.MDId < 0)
                    {
                        bCan = false;
                        break;
                    }

                    int xTimeLimit = vTab.LimitValue;
                    nOldTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId);
                    nNowMonth = TimeCheckHelp.CheckRefreshTime(nOldTime / 1000, ERefreshType.Daily);
                    // The counter's last two digits hold the purchase count. That count is
                    // compared with LimitValue only when the part above those digits matches the
                    // value returned by CheckRefreshTime.
                    if (nOldTime / 100 == nNowMonth) // 现在为每日购买礼包
                    {
                        int nOldNum = nOldTime % 100;
                        if (nOldNum >= vTab.LimitValue)  // 已购买该礼包  可以购买其他礼包
                        {
                            bCan = false;
                        }
                    }
                    break;
                }
            case ERefreshType.Weekly:
                {
                    if (vTab.MDId < 0)
                    {
                        bCan = false;
                        break;
                    }
                    int xTimeLimit = vTab.LimitValue;
                    nOldTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId);
                    nNowMonth = TimeCheckHelp.CheckRefreshTime(nOldTime / 1000, ERefreshType.Weekly);
                    if (nOldTime / 100 == nNowMonth) // 现在为每周购买礼包
                    {
                        int nOldNum = nOldTime % 100;
                        if (nOldNum >= vTab.LimitValue)  // 已购买  可以购买其他礼包
                        {
                            bCan = false;
                        }
                    }
                    break;
                }
            case ERefreshType.Month:
                {
                    if (vTab.MDId < 0)
                    {
                        bCan = false;
                        break;
                    }
                    int xTimeLimit = vTab.LimitValue;
                    nOldTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId);
                    nNowMonth = TimeCheckHelp.CheckRefreshTime(nOldTime / 1000, ERefreshType.Month);
                    if (nOldTime / 100 == nNowMonth) // 现在为每月购买礼包
                    {
                        int nOldNum = nOldTime % 100;
                        if (nOldNum >= vTab.LimitValue)  // 已购买  可以购买其他礼包
                        {
                            bCan = false;
                        }
                    }
                    break;
                }
            case ERefreshType.Forever:
            case ERefreshType.Free:
                {
                    if (vTab.MDId < 0)
                    {
                        bCan = false;
                        break;
                    }
                    int xTimeLimit = vTab.LimitValue;
                    nOldTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId);
                    // For Forever and Free gifts, the whole counter value is compared with
                    // LimitValue, with no time period involved.
                    if (nOldTime >= vTab.LimitValue)  // 已购买  可以购买其他礼包
                    {
                        bCan = false;
                        break;
                    }
                    break;
                }
            case ERefreshType.ERF_None: // 不刷新
            default:
                break;
        }
        return bCan;
    }

    bool IsBuyRMB(Tab_OperationActivityGift vOperTab, out Tab_RMB vdate)
    {
        vdate = null;
        if (vOperTab == null)
        {
            return false;
        }

        // Only BuyType 1 with a real RMBID counts as an RMB purchase, and vdate is set only when
        // that Tab_RMB row exists.
        if (vOperTab.BuyType == 1 && vOperTab.RMBID != -1)
        {
            Tab_RMB xRMBTable = DataInstance<Tab_RMB>.Instance.GetDataById(vOperTab.RMBID);
            if (xRMBTable != null)
            {
                vdate = xRMBTable;
                return true;
            }
        }
        return false;
    }

    //根据登录时间 条件是 m_CurID 可以领多少天  m_CurID从0开始
    bool CanGetTodayReward()
    {
        DateTime xCurrTime = ServerTimeHelper.GetCurDateTime();
        // FirstRechargeTime is read as a tick count. Only calendar dates are compared, so the time
        // of day does not matter.
        DateTime xRegisteredTime = new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);

        // For example, two calendar days after the first recharge, tabs 0, 1 and 2 all pass; on
        // the same day, only tab 0 passes.
        if ((xCurrTime.Date - xRegisteredTime.Date).Days >= m_CurID)
            return true;
        return false;
    }

    // 获取领取天数索引
    int GetRewardIndex()
    {
        // Returns the last two digits of the row's mission counter.
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId) % 100;
    }

    // 是否可领取
    bool IsCanGetReward()
    {
        int xTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId) / 100;
        // The counter divided by 100 is treated as a time value. The reward is claimable when the
        // daily refresh time computed from it is later than that value.
        return TimeCheckHelp.CheckRefreshTime(xTime, ERefreshType.Daily) > xTime;
    }

    #endregion

    #region 三个按钮状态和红点显示

    void UpdateThreeBtnState()
    {
        int nBtnIndex = -1;
        for (int i = 0; i < m_BtnList.Count; i++)
        {
            // Tab names are parsed as 1-based numbers, so name "2" matches m_CurID 1. The first
            // name that does not parse ends the whole update.
            if (!int.TryParse(m_BtnList[i].name, out nBtnIndex))
            {
                return;
            }
            if (m_CurID == nBtnIndex - 1)
            {
                m_BtnList[i].GetComponent<GrayUISprite>().spriteName = "FirstRechargeMidBtn2";
            }
            else
            {
                m_BtnList[i].GetComponent<GrayUISprite>().spriteName = "FirstRechargeMidBtn";
            }
        }


        for (int i = 0; i < m_BtnObjList.Count; i++)
        {
            // Reads names from m_BtnList by the same index, so the tab buttons and their
            // background objects must be listed in the same order.
            if (!int.TryParse(m_BtnList[i].name, out nBtnIndex))
            {
                return;
            }
            // The "label" child is shown on the selected tab and "label (1)" on the others. A
            // missing child is skipped because Find returns null.
            m_BtnObjList[i].transform.Find("label")?.gameObject.SetActive((m_CurID == nBtnIndex - 1));
            m_BtnObjList[i].transform.Find("label (1)")?.gameObject.SetActive((m_CurID != nBtnIndex - 1));
        }
    }

    void SetThreeBtnRedPoint()
    {
        DateTime xCurrTime = ServerTimeHelper.GetCurDateTime();
        DateTime xRegisteredTime = new DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);
        // The same calendar-day difference as in CanGetTodayReward, used to decide which tabs are
        // already reachable.
        int xTimeInterval = (xCurrTime.Date - xRegisteredTime.Date).Days;

        Tab_OperationActivityGift xTab = null;
        int xDays;

        bool bIsBuy = false;
        for (int i = 0; i < m_BtnRedPoint.Length; i++)
        {
            bIsBuy = false;
            m_BtnRedPoint[i].gameObject.SetActive(false);
            // Each tab's red point is based on its own row (NewFirstTabID + i), regardless of
            // which tab is currently selected.
            xTab = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.NewFirstTabID + i);
            if (xTab != null)
            {
                xDays = xTab.ID % 100 + 1;
                var xTemp = GameManager.gameManager.MissionManager.Missions;
                bool xIsBuy = xTemp.GetMissionDataById(EMissionDataId.EMD_TotalRMBRechargeMoney) >= xTab.Param;
                int xRewardEndTIme = xTemp.GetMissionDataById((EMissionDataId)xTab.MDId);
                bool xIsReward = (xIsBuy) && ((xRewardEndTIme & (1 << xDays)) == 0);   // 说明没领
                // Lit when the player has bought, the row's claim bit is clear, and at least i
                // days have passed. For example, tab 2 stays dark on the day after the first
                // recharge.
                m_BtnRedPoint[i].gameObject.SetActive((xIsReward && !(xTimeInterval < i)));
            }
        }
    }

    #endregion

    #region UI显示

    /// <summary>
    /// Handler for the model-update event. It only toggles visibility and does not reload the
    /// model.
    /// </summary>
    void UpdateUIModel(bool bShow)
    {
        if (m_Model != null)
        {
            m_Model.gameObject.SetActive(bShow);
        }
    }

    #endregion

    #region 按钮回调
    //购买
    void BuyBtnOnclick()
    {
        // The cache entries are added first so they are in place before UI 881 opens. If 881
        // already exists, the entries are added but nothing new is shown.
        UIManager.AddCacheUIInfoToUI(852, 0);
        UIManager.AddCacheUIInfoToUI(309, 1); //此时tab标签页是后台服务器传后台再传客户端的，不与客户端相同
        UIManager.AddCacheUIInfoToUI(881, 0);
        var xTempUI = UIManager.GetUIByUIInfo(881);
        if (xTempUI == null)
        {
            UIManager.ShowUI(881, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo((int)EBaseUIType.EBUT_MoneyPurchase);
            });
        }
    }

    void GetBtnOnClick()
    {
        if (vTab != null)
        {
            int dotId = -1;
            // The analytics dot is chosen from the base table ID, not from the selected row, so
            // all three tabs of a set send the same dot.
            switch (GameManager.gameManager.PlayerDataPool.NewFirstTabID)
            {
                case 1600: dotId = (int)EDotId.Small_gift_6; break;
                case 1700: dotId = (int)EDotId.Small_gift_28; break;
                case 1800: dotId = (int)EDotId.Small_gift_68; break;
            }
            if (dotId > 0)
            {
                DotUtil.Inst.Dot(dotId);
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISound.EUSI_NormalButton, 1);
        if (vTab.ID == -1)
        {
            return;
        }
        // The claim request carries the row's Type and ID.
        CG_RewardType xRefreshType = new CG_RewardType();
        xRefreshType.Type = vTab.Type;
        xRefreshType.nParam1 = vTab.ID;
        NetworkSystem.Instance.SendMessage(xRefreshType);
    }

    void BtnOnClick(GameObject go)
    {
        int nIndex = -1;
        if (!int.TryParse(go.name, out nIndex))
        {
            return;
        }
        // A tab named "1" to "3" becomes m_CurID 0 to 2. InitItemList also runs UpdateBtnState, so
        // the highlights and buttons refresh along with the items.
        m_CurID = nIndex - 1;
        GetTab();
        InitItemList();
        if (vTab != null)
        {
            int dotId = -1;
            // The dot uses the row ID after GetTab. If the new row was missing, the ID still
            // belongs to the previously shown row.
            switch (vTab.ID)
            {
                case 1600: dotId = (int)EDotId.Small_gift_6_second; break;
                case 1601: dotId = (int)EDotId.Small_gift_6_three; break;
                case 1602: dotId = (int)EDotId.Small_gift_6_four; break;
                case 1700: dotId = (int)EDotId.Small_gift_28_second; break;
                case 1701: dotId = (int)EDotId.Small_gift_28_three; break;
                case 1702: dotId = (int)EDotId.Small_gift_28_four; break;
                case 1800: dotId = (int)EDotId.Small_gift_68_second; break;
                case 1801: dotId = (int)EDotId.Small_gift_68_three; break;
                case 1802: dotId = (int)EDotId.Small_gift_68_four; break;
            }
            if (dotId > 0)
            {
                DotUtil.Inst.Dot(dotId);
            }
        }
    }
    #endregion
}
