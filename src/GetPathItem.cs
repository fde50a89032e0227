/*
 * Shows one way of getting an item, taken from a Tab_GetPathBase record, as a list row, and
 * carries out that route when its button is clicked. A route can open a window, pathfind to a
 * scene point, jump to an activity, or raise a card or accessory compound dialog. Awake binds the
 * name label, icon object and button from the attribute list, then subscribes to a bool event that
 * toggles the "TuiJianRoot" child; OnDestroy unsubscribes. The owner calls InitItem, or
 * InitNoneItem for an empty row, before any click, because ItemBtnOnClick reads the record, item
 * id, index and level stored there. For type 0 records the click goes on to OnOpenUI, which
 * switches on ParamList[0] as a window id and then hides leftover tip windows through
 * CloseOtherTip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// One row in an item's get-path list; the same instance can be re-initialised with a different
/// record, so every field is overwritten by the next InitItem call.
/// </summary>
public class GetPathItem : ComponentBase
{
    private UILabel m_ItemName;
    private BoxCollider m_BoxCol;
    /// <summary>
    /// Icon object whose UISprite takes the record's Icon; InitNoneItem hides it and InitItem's
    /// normal path shows it again.
    /// </summary>
    private GameObject m_FakeObj;
    /// <summary>
    /// Record Id cached only by the KaiFu path of InitItem; it starts at -1, so the 601 check in
    /// SetTuiJianState fails until that path has run.
    /// </summary>
    private int m_dataId = -1;
    private UILabel m_BtnLab;
    /// <summary>
    /// Null until InitItem runs; ItemBtnOnClick skips all routing while it is null.
    /// </summary>
    private Tab_GetPathBase m_Data;
    private int m_ItemId;
    /// <summary>
    /// Filled from ParamList[1] only for type 6 records, and written to JumpItemLevel when such a
    /// row is clicked.
    /// </summary>
    private int m_GetLevel;
    /// <summary>
    /// Passed as the last argument to ShopHelper.OpenShopBuyItemById for shop routes.
    /// </summary>
    private int m_Index;
    /// <summary>
    /// Becomes 1 once InitItem receives nIndex 1 and keeps that value for later InitItem calls on
    /// the same instance; OpenUIOnCall_Auction uses it as the default auction GotoType.
    /// </summary>
    private int m_WantBuyIndex = 0;
    /// <summary>
    /// Set by every InitItem call; SetTuiJianState does nothing unless the last call used the KaiFu
    /// path.
    /// </summary>
    private bool m_isKaiFuActivity = false;

    /// <summary>
    /// The values match the integer type column of Tab_GetPathBase that ItemBtnOnClick switches on;
    /// value 6 also makes InitItem capture m_GetLevel.
    /// </summary>
    private enum EGetPathType
    {
        Type_OpenUI = 0,
        Type_AutoFindWay = 1,
        Type_Activity = 2,
        Type_CardHeCheng = 3,
        Type_PeiShiHeCheng = 4,
        Type_TriggerActivity = 5,
        Type_ActivityAndCopySceneEnterUI = 6
    }

    /// <summary>
    /// Widgets are bound before the event is registered, and the registration is paired with the
    /// removal in OnDestroy.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        HandlerOnEnable();
    }

    /// <summary>
    /// Depends on fixed slots in the prefab's attribute list: GameObj[0] is the icon, Label[0] the
    /// name, Label[1] the button text, UIButton[0] the clickable button. Indexing past the end of a
    /// shorter list throws.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList tLocalAttribute = GetAttrList();
        m_FakeObj = tLocalAttribute.m_lstGameObj[0];
        m_ItemName = tLocalAttribute.m_lstLabel[0];
        m_BtnLab = tLocalAttribute.m_lstLabel[1];
        // The click delegate is added once here, so repeated InitItem calls do not stack handlers.
        tLocalAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
        m_BoxCol = tLocalAttribute.m_lstUIButton[0].gameObject.GetComponent<BoxCollider>();
    }

    /// <summary>
    /// Called once from Awake, so the subscription lasts for the component's whole life until
    /// OnDestroy removes it.
    /// </summary>
    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(
            EEventType.Event_SetGetPathItemTuiJianState,
            SetTuiJianState
        );
    }

    /// <summary>
    /// The event type and method group must match the registration exactly, or the manager keeps a
    /// handler pointing at a destroyed component.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Remove event handle register
        CEventManager.Instance.UnRegisterEvent<bool>(
            EEventType.Event_SetGetPathItemTuiJianState,
            SetTuiJianState
        );
    }

    //每次打开都重置一下推荐界面
    private void SetTuiJianState(bool isActivity)
    {
        // Only rows last set up through the KaiFu path respond; the transform check guards against
        // a component whose object is already gone.
        if (!m_isKaiFuActivity) return;
        if (!transform) return;
        var tuiJianTf = transform.Find("TuiJianRoot");
        if (!tuiJianTf) return;
        // Only record 601 follows the event; record 700 keeps the state InitItem gave it. The
        // active state is compared first, so SetActive runs only on an actual change.
        if (m_dataId == 601 && tuiJianTf.gameObject.activeSelf != isActivity)
        {
            tuiJianTf.gameObject.SetActive(isActivity);
        }
    }

    /// <summary>
    /// Two setups. The KaiFu path fills name and icon and shows TuiJianRoot only for records 601
    /// and 700, leaving the button label, icon visibility and collider untouched. The normal path
    /// re-enables icon and collider, undoing InitNoneItem, and sets the name and button text. For
    /// example, isCardTips with Name "Sword" gives "[u]Sword[/u]". isCardTips wins if both tip
    /// flags are true.
    /// </summary>
    public void InitItem(Tab_GetPathBase vData, int nItemId, int nIndex = 0, bool isKaiFuPaiHang = false, bool isCardTips = false,
        bool isSPTips = false, string SPGetPath = "")
    {
        // Only nIndex 1 changes m_WantBuyIndex; any other value leaves the earlier setting in
        // place.
        if(nIndex == 1)
        {
            m_WantBuyIndex = 1;
        }
        m_isKaiFuActivity = isKaiFuPaiHang;
        if (isKaiFuPaiHang)//如果是开服盛典
        {
            m_dataId = vData.Id;
            m_Index = nIndex;
            m_Data = vData;
            m_ItemId = nItemId;
            m_ItemName.text = m_Data.Name;
            m_FakeObj.GetComponent<UISprite>().spriteName = m_Data.Icon;
            // Resizes the sprite to the new icon's native pixel size, since icons can differ in
            // dimensions.
            m_FakeObj.GetComponent<UISprite>().MakePixelPerfect();

            // Returning here, or at the TuiJianRoot check below, also skips the type 6 level
            // capture at the end of the method.
            if (!transform) return;
            var tuiJianTf = transform.Find("TuiJianRoot");
            if (!tuiJianTf) return;

            // Records 601 and 700 show the TuiJianRoot child and every other record hides it, so a
            // reused row drops a badge left over from a previous record.
            if (vData.Id == 601 || vData.Id == 700)
            {
                if (!tuiJianTf.gameObject.activeSelf)
                {
                    tuiJianTf.gameObject.SetActive(true);
                }
            }
            else
            {
                if (tuiJianTf.gameObject.activeSelf)
                {
                    tuiJianTf.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Re-enabling both here matters because a row reused after InitNoneItem would
            // otherwise stay hidden and unclickable.
            m_FakeObj.SetActive(true);
            m_BoxCol.enabled = true;
            m_Index = nIndex;
            m_Data = vData;
            m_ItemId = nItemId;

        // 如果是弹出卡牌的进阶提示界面，需要把物品名称变为[u]物品名称[/u]的格式
            if (isCardTips)
            {
                // The pooled builder is turned into a string before Recycle returns it to the
                // pool, so the text does not depend on a builder that may be reused.
                var strBuilder = MyStrBuilder.Get();
                strBuilder.Append("[u]");
                strBuilder.Append(m_Data.Name);
                strBuilder.Append("[/u]");
                string newItemName = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);
                m_ItemName.text = newItemName;
            }
            else if (isSPTips)
            {
                // SP tips show the caller's SPGetPath text, underlined, in place of the record
                // name.
                var strBuilder = MyStrBuilder.Get();
                strBuilder.Append("[u]");
                strBuilder.Append(SPGetPath);
                strBuilder.Append("[/u]");
                string newItemName = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);
                m_ItemName.text = newItemName;
            }
            else
            {
                m_ItemName.text = m_Data.Name;
            }

            m_BtnLab.text = m_Data.BtnDesc;
        }

        // Type 6 is Type_ActivityAndCopySceneEnterUI; its ParamList[1] is kept for ItemBtnOnClick
        // to store as JumpItemLevel.
        if(vData.type == 6)
        {
            m_GetLevel = vData.ParamList[1];
        }
    }

    /// <summary>
    /// Row with no route: the icon is hidden and the collider disabled so the button takes no
    /// clicks, and the text comes from the client dictionary entry NoPathID. m_Data keeps whatever
    /// an earlier InitItem call set.
    /// </summary>
    public void InitNoneItem(Tab_GetPathInfo vData)
    {
        m_FakeObj.SetActive(false);
        m_BoxCol.enabled = false;
        m_ItemName.text = StrDictionary.GetClientDictionaryString(vData.NoPathID);
    }

    // Item按钮
    public void ItemBtnOnClick()
    {
        // Logic
        if (m_Data != null)
        {
            // FuncBaseID -1 means the route has no function gate; any other value is looked up as
            // a bit in the player's FunctionOpen flags.
            if (m_Data.FuncBaseID != -1)
            {
                bool isIn = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_Data.FuncBaseID);
                if (!isIn)
                {
                    // 检查是否需要转职
                    if (m_Data.FuncBaseID == 83)
                    {
                        // For function 83 the tip depends on ChangeJobLevel 0, 1 or 2; other
                        // levels show no tip but still stop the click below.
                        int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
                        if (nLevel == 0)
                        {
                            MessageTipManager.ShowTips(350009);
                        }
                        else if (nLevel == 1)
                        {
                            MessageTipManager.ShowTips(350010);
                        }
                        else if (nLevel == 2)
                        {
                            MessageTipManager.ShowTips(350011);
                        }
                    }
                    else
                    {
                        // Other locked functions show their LockedTipsID, or nothing if the
                        // function row is missing.
                        var data = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FuncBaseID);
                        if (data != null)
                        {
                            MessageTipManager.ShowTips(data.LockedTipsID);
                        }
                    }

                    // Returning here also skips the three window closes at the end of the method,
                    // so the get-path windows stay open beside the lock tip.
                    return;
                }
            }

            // Types outside the enum fall through to default and still reach the shared tip
            // closing after the switch.
            switch (m_Data.type)
            {
                // 界面跳转
                case (int)EGetPathType.Type_OpenUI:
                    {
                        OnOpenUI(m_Data, m_ItemId);
                    }
                    break;
                // 自动寻路
                case (int)EGetPathType.Type_AutoFindWay:
                    {
                        // ParamList[0], [2] and [3] build the search point; ParamList[1] rides
                        // along in the object array and reaches OnSelectNPC as the NPC base id to
                        // select.
                        var tAutoSearchPoint = new AutoSearchPoint(m_Data.ParamList[0], m_Data.ParamList[2], m_Data.ParamList[3], -1);
                        tAutoSearchPoint.ChangeSenceType = 2;
                        GameManager.gameManager.AutoSearch.BuildPath(tAutoSearchPoint, true, true, 2f, OnSelectNPC, new object[] { m_Data.ParamList[1] });
                        // Pops the most recently cached window and closes it, then closes the
                        // current window, so the player is left in the scene to walk.
                        if (UIManager.Instance().m_CacheLastUIIds.Count > 0)
                        {
                            UIManager.CloseUI(UIManager.Instance().m_CacheLastUIIds.Pop(), false, false);
                        }
                        if (UIManager.Instance().m_CurUIId != -1)
                        {
                            UIManager.CloseUI(UIManager.Instance().m_CurUIId, false, false);
                        }
                    }
                    break;
                // 跳转活动
                case (int)EGetPathType.Type_Activity:
                    {
                        // 关闭物品获取途径界面
                        UIManager.CloseUI(360, true, false);

                        // If window 142 is already open the jump event fires at once; otherwise it
                        // fires in the ShowUI callback, so the window exists to receive it.
                        if (UIManager.GetUIByUIInfo(142) != null)
                        {
                            //福利大厅的活动保持生效
                            if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(m_Data.ParamList[0]))
                            {
                                // 触发活动
                                CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                            }
                            else
                            {
                                // 触发活动
                                CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0]);
                            }
                        }
                        else
                        {
                            UIManager.ShowUI(142, (bool bSync, object[] vParam) =>
                            {
                                //福利大厅的活动保持生效
                                if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(m_Data.ParamList[0]))
                                {
                                    // 触发活动
                                    CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                                }
                                else
                                {
                                    // 触发活动
                                    CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0]);
                                }
                            });
                        }

                        // 将界面移除屏幕
                        if (UIManager.GetUIByUIInfo(270) != null)
                        {
                            // Moving a window to local (5000, 5000) puts it off-screen without
                            // closing it, so it stays loaded.
                            UIManager.GetUIByUIInfo(270).transform.localPosition = new Vector3(5000, 5000, 0);
                        }
                    }
                    break;
                // 卡牌合成
                case (int)EGetPathType.Type_CardHeCheng:
                    {
                        // 卡牌id
                        int cardId = m_Data.ParamList[0];
                        // A missing card row ends the click here, skipping the tip closing after
                        // the switch.
                        var tDataBase = DataInstance<Tab_CardBase>.Instance.GetDataById(cardId);
                        if (tDataBase == null)
                        {
                            return;
                        }

                        // The returned tab is not used here.
                        CardGamePanel.GetCurrentTab();
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseCardTipsPanel);
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowCardCompoundDlg, tDataBase.ID);
                    }
                    break;
                // 配饰合成
                case (int)EGetPathType.Type_PeiShiHeCheng:
                    {
                        // The item id is set in the callback, after window 211 has opened.
                        UIManager.ShowUI(211, (bool bSync, object[] vParam) =>
                        {
                            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_Data.ParamList[0];
                        });

                        // 将界面移除屏幕
                        if (UIManager.GetUIByUIInfo(427) != null)
                        {
                            UIManager.GetUIByUIInfo(427).transform.localPosition = new Vector3(5000, 5000, 0);
                        }
                    }
                    break;
                // 活动跳转
                case (int)EGetPathType.Type_ActivityAndCopySceneEnterUI:
                    {
                        // The level is stored before any window opens so the activity and enter
                        // panels can read it.
                        GameManager.gameManager.PlayerDataPool.JumpItemLevel = m_GetLevel;
                        // The callbacks are nested: window 142 opens and fires the activity jump,
                        // then window 314 opens and receives the enter-panel event with the
                        // activity row, which can be null when the id has no row.
                        UIManager.ShowUI(142, (bool bSync, object[] vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0]);
                            var data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ParamList[0]);
                            UIManager.ShowUI(314, (bool bSync1, object[] vParam1) =>
                            {
                                CEventManager.Instance.FireEvent(
                                    EEventType.Event_SelectEnterPanel,
                                    ECopySceneEnterType.Type_TaiGuJiTanXu,
                                    data);
                            });
                        });

                        // 将界面移除屏幕
                        if (UIManager.GetUIByUIInfo(270) != null)
                        {
                            UIManager.GetUIByUIInfo(270).transform.localPosition = new Vector3(5000, 5000, 0);
                        }
                    }
                    break;
                // 触发活动跳转
                case (int)EGetPathType.Type_TriggerActivity:
                    {
                        // ParamList[0] is the activity id that must be open and ParamList[1] the
                        // window to show; a closed activity gives only a tip.
                        if (GameManager.gameManager.PlayerDataPool.TopRightActivityData.IsActivityOpenById(m_Data.ParamList[0]))
                        {
                            UIManager.ShowUI(m_Data.ParamList[1]);
                            CloseOtherTip();
                        }
                        else
                        {
                            MessageTipManager.ShowTips(1671001);
                        }
                    }
                    break;
                default:
                    break;
            }

            // Runs after every type that reaches the end of the switch, including OnOpenUI routes
            // that returned early inside that method.
            UIManager.CloseAllTipUI();

            // The return-jump event is raised only when window 230 is open.
            if (UIManager.GetUIByUIInfo(230) != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SetJumpIdForReturn);
            }
        }
        // These three closes run even when m_Data is null, so clicking an empty row still
        // dismisses them.
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.CloseUI(474, true, false);
    }


    /// <summary>
    /// ParamList[0] names the target window and ParamList[1] and [2] refine it. vData and m_Data
    /// are the same record when called from ItemBtnOnClick, and the cases use either one. Cases
    /// that return early skip CloseOtherTip; cases that break run it.
    /// </summary>
    private void OnOpenUI(Tab_GetPathBase vData, int nItemId)
    {
        if(vData.ParamList[0] == -1)
        {
            return;
        }

        switch (vData.ParamList[0])
        {
            //商城
            case 18:
            {
                // Opens the shop at the item, passing m_Index through; the callback closes the tip
                // panel afterwards.
                ShopHelper.OpenShopBuyItemById(
                    nItemId,
                    delegate {
                        CloseSopThreePanel();
                    },
                    m_Index);
                break;
            }
            case 107:
            {
                //拍卖行
                UIManager.ShowUI(107, OpenUIOnCall_Auction, nItemId);
                if (UIManager.Instance().HaveSopThreeTipPanel)
                {
                    UIManager.Instance().CloseOrOpenTipUI(false);
                }
                break;
            }
            case 142:
            {
                // 跳转到活动界面
                UIManager.ShowUI(142, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitActivityItemList, 1);
                });
                break;
            }
            case 250:
            {
                // ParamList[1] of -1 opens the plain window; 1 requires the tower mission value to
                // be at least 101 before switching to sub panel 1; any other value caches that sub
                // panel and switches to it.
                if (vData.ParamList[1] == -1)
                {
                    UIManager.ShowUI(250);
                }
                else if (vData.ParamList[1] == 1)
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) >= 101)
                    {
                        UIManager.ShowUI(250, (bool bSync, object[] vParam) =>
                        {
                            UIManager.AddCacheUIInfo(1);
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        });
                    }
                    else
                    {
                        MessageTipManager.ShowTips(1662125);
                    }
                }
                else
                {
                    UIManager.ShowUI(250, (bool bSync, object[] vParam) =>
                    {
                        UIManager.AddCacheUIInfo(vData.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
                break;
            }
            case 211:
            {
                UIManager.ShowUI(211, (bool bSync, object[] vParam) =>
                {
                    GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = nItemId;
                    CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCompoundPanelActiveTab, vData.ParamList[1]);
                });
                break;
            }
            case 231:
            {
                // Returning here skips CloseOtherTip, so the tips stay up when nothing opened.
                if (Utils.IsInOtherWorld()) return;
                int tabId = vData.ParamList[1];
                // Tab ids below 1 are raised to 1; for example a ParamList[1] of -1 opens tab 1.
                // The tab is cached before ShowUI, not inside the callback as other cases do.
                if (tabId < 1)
                {
                    tabId = 1;
                }
                UIManager.AddCacheUIInfoToUI(231, tabId);
                UIManager.ShowUI(231, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;
            }
            case 16:
            {
                // Only sub values 1 and 4 open anything; other values open nothing, but
                // CloseOtherTip still runs.
                if (m_Data.ParamList[1] == 1)
                {
                    UIManager.ShowUI(861, (bool bSuccess, object[] objs) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchToAchievementPanel, -1);
                    });
                }
                else if(m_Data.ParamList[1] == 4)
                {
                    UIManager.AddCacheUIInfoToUI(77, 4);
                    UIManager.ShowUI(77, (bool bSuccess, object[] objs) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 4);
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowJuHunDecomposePanel);
                    });
                }
                break;
            }
            case 309:
            {
                if (Utils.IsInOtherWorld()) return;
                if (m_Data.ParamList[1] == 4)
                {
                    //锁妖塔装备界面
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 100)
                    {
                        MessageTipManager.ShowTips(14516);
                        return;
                    }
                    UIManager.ShowUI(309, (bool bSync, object[] vParam) =>
                    {
                        UIManager.AddCacheUIInfoToUI(309, m_Data.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
                else
                {
                    UIManager.ShowUI(309, (bool bSync, object[] vParam) =>
                    {
                        UIManager.AddCacheUIInfoToUI(309, m_Data.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
                break;
            }
            case 286:
            {
                if (m_Data.ParamList[1] == 3)
                {
                    //定向寻宝
                    UIManager.ShowUI(286, (bool bSync, object[] vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowShenQiRenZhu);
                    });
                }
                else
                {
                    UIManager.ShowUI(286);
                }
                break;
            }
            case 256:
            {
                UIManager.ShowUI(256, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfoToUI(256, m_Data.ParamList[1]);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;
            }
            case 45:
            {
                // When window 45 is closed it is shown and the sub tab (-1 becomes 0) is cached,
                // and SwitchPanel fires at once rather than in the callback. When it is open, the
                // current tab decides which GoToCardShopType to record before the panel is set to
                // tab 2.
                if (UIManager.GetUIByUIInfo(45) == null)
                {
                    UIManager.ShowUI(45, (bool bSync, object[] vParam) =>
                    {

                    });
                    if (m_Data.ParamList[1] != -1)
                    {
                        UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                    }
                    else
                    {
                        UIManager.AddCacheUIInfo(0);
                    }
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                }
                else
                {
                    CardGamePanel.TabType curCardGameTabType = CardGamePanel.GetCurrentTab();
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseCardTipsPanel);
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChapterDetailPanel);

                    if (curCardGameTabType == CardGamePanel.TabType.CardExpand)
                    {
                        GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromCardTab;
                    }
                    else if ((int)curCardGameTabType == 0)
                    {
                        GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromStarPictureTab;
                        GameManager.gameManager.PlayerDataPool.CardGameData.ShouldOpenPanel = true;
                        GameManager.gameManager.PlayerDataPool.CardGameData.OpenPanelForStarPictureId = m_ItemId;
                    }

                    CEventManager.Instance.FireEvent(
                        EEventType.Event_SetCardGamePanelTab,
                        2
                    );
                }

                break;
            }
            case 49:
            {
                UIManager.AddCacheUIInfoToUI(49, m_Data.ParamList[1]);
                UIManager.ShowUI(49, null);
                break;
            }
            case 230:
            {
                // Resetting ShowArtifactId to -1 before showing the window clears any artifact
                // picked earlier.
                GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = -1;
                UIManager.ShowUI(230, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;
            }
            case 86:
            {
                UIManager.ShowUI(86, (bool bSync, object[] vParam) =>
                {
                    // Sub value 2 sends ParamList[2] and [1] to the pet soul panel, 1 sends
                    // ParamList[2] as an item click, and any other value sends ParamList[1] as an
                    // integral item click.
                    if (m_Data.ParamList[1] == 2)
                    {
                        CEventManager.Instance.FireEvent(
                            EEventType.Event_ShowPetSoulPanel,
                            m_Data.ParamList[2],
                            m_Data.ParamList[1]
                        );
                    }
                    else if (m_Data.ParamList[1] == 1)
                    {
                        CEventManager.Instance.FireEvent(
                            EEventType.Event_OnItemButtonClick,
                            m_Data.ParamList[2]
                        );
                    }
                    else
                    {
                        CEventManager.Instance.FireEvent(
                            EEventType.Event_IntegralItemBtnClick,
                            m_Data.ParamList[1]
                        );
                    }
                });
                break;
            }
            case 92:
            {
                UIManager.ShowUI(92, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(
                        EEventType.Event_IntegralItemBtnClick, m_Data.ParamList[1]
                    );
                });
                break;
            }
            case 17:
            {
                // 跳转到副本界面
                UIManager.AddCacheUIInfoToUI(17, m_Data.ParamList[1]);  // 副本类型
                UIManager.ShowUI(17, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;
            }
            case 341:
            {
                UIManager.ShowUI(341, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(
                        EEventType.Event_IntegralItemBtnClick, m_Data.ParamList[1]
                    );
                });
                break;
            }
            case 77:
            {
                UIManager.AddCacheUIInfoToUI(77, m_Data.ParamList[1]);
                UIManager.ShowUI(77, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;
            }
            case 100:
            {
                UIManager.ShowUI(100, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(
                        EEventType.Event_SwitchPanel, m_Data.ParamList[1]
                    );
                });
                break;
            }
            case 169:
            {
                if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
                {
                    UIManager.ShowUI(169);
                }
                else
                {
                    MessageTipManager.ShowTips(1671026);
                }
                break;
            }
            case 506:
            {
                // The static jump id is set before ShowUI; the sub panel from ParamList[2] is
                // cached only once the window has opened.
                DestinyUI.jumpId = m_Data.ParamList[1];
                UIManager.ShowUI(506, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfoToUI(506, m_Data.ParamList[2]);
                });
                break;
            }
            case 313:
            {
                // Sub value 1 is open for seven days from the server open date, counted from
                // midnight. For example, an open date of day D at 15:00 ends at D+7 00:00. Within
                // that window, the event fires only if window 313 is already open.
                if (m_Data.ParamList[1] == 1)
                {
                    //活动开放中
                    DateTime curTime = ServerTimeHelper.GetCurDateTime();
                    DateTime openDate = new DateTime(
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                    DateTime endTime = openDate.AddDays(7);
                    if (curTime >= endTime)
                    {
                        MessageTipManager.ShowTips(2080013);
                    }
                    else if (UIManager.GetUIByUIInfo(313) != null)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OpenKaiFuActivityZheKouShop);
                    }
                }
                else if (m_Data.ParamList[1] == 2)
                {
                    // Sub value 2 opens window 313 only while IsOpenRank reports the rank period
                    // open; other sub values do nothing.
                    if (IsOpenRank())
                    {
                        UIManager.ShowUI(313);
                    }
                    else
                    {
                        MessageTipManager.ShowTips(8521);
                    }
                }
                break;
            }
            case 512:
            {
                // A GuildId of 1 or more counts as being in a guild; the guild shop then opens
                // with the switch flag and the item id.
                if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
                {
                    UIManager.ShowUI(512, (bool bSync, object[] vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitGuildShopSwitchInfo, true, nItemId);
                    });
                }
                else
                {
                    MessageTipManager.ShowTips(1671026);
                }
                break;
            }
            case 515:
            {
                var serverConfig = GameManager.gameManager.ServerCfg;
                var curTime = ServerTimeHelper.GetCurDateTime();

                // Start is inclusive and end exclusive, so the window is unavailable at the exact
                // end time.
                if (curTime >= serverConfig.CardTreasureHuntStartTime
                    && curTime < serverConfig.CardTreasureHuntEndTime)
                {
                    UIManager.ShowUI(m_Data.ParamList[0]);
                }
                else
                {
                    MessageTipManager.ShowTips(2003127);
                }
                break;
            }
            case 516:
            {
                var curTime = ServerTimeHelper.GetCurDateTime();
                if (curTime >= GameManager.gameManager.ServerCfg.CardJiBanActivityStartTime
                    && curTime < GameManager.gameManager.ServerCfg.CardJiBanActivityEndTime)
                {
                    // Inside the period only an already open window 516 is switched to its tab; a
                    // closed one is not opened.
                    if (UIManager.GetUIByUIInfo(516) != null)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CardChangeTabToFanPai);
                    }
                }
                else
                {
                    MessageTipManager.ShowTips(2003127);
                }
                break;
            }
            case 340:  // 选择商店还是掉落
            {
                var curTime = ServerTimeHelper.GetCurDateTime();
                // Sub value 1 checks the shop period and 2 the drop period; each opens window 340
                // and fires its own event. Other values do nothing.
                if (m_Data.ParamList[1] == 1)
                {
                    if (curTime >= GameManager.gameManager.ServerCfg.FestivalShopStart3
                        && curTime < GameManager.gameManager.ServerCfg.FestivalShopEnd3)
                    {
                        UIManager.ShowUI(340, (bool bSync, object[] vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OpenShop3);
                        });
                    }
                    else
                    {
                        MessageTipManager.ShowTips(2003127);
                    }
                }
                else if (m_Data.ParamList[1] == 2)
                {
                    if (curTime >= GameManager.gameManager.ServerCfg.FestivalDropStart3
                        && curTime < GameManager.gameManager.ServerCfg.FestivalDropEnd3)
                    {
                        UIManager.ShowUI(340, (bool bSync, object[] vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OpenDrop3);
                        });
                    }
                    else
                    {
                        MessageTipManager.ShowTips(2003127);
                    }
                }

                break;
            }
            case 519:
            {
                UIManager.ShowUI(519, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 2);
                });
                break;
            }
            case 385:
            {
                UIManager.ShowUI(385, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, m_Data.ParamList[1]);
                });
                break;
            }
            case 587:
            {
                if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel >= 5)
                {
                    UIManager.ShowUI(587);
                }
                else
                {
                    MessageTipManager.ShowTips(8521);
                }
                break;
            }
            case 572:
            {
                UIManager.ShowUI(572, (bool bSync, object[] vParam) =>
                {
                    // The shop id and the three numbers after it are fixed literals handed to the
                    // shop window.
                    CEventManager.Instance.FireEvent(
                        EEventType.Event_SetShopId, 103/*yiShiFuGu Shop Id*/, 2030641, 25721, 25722);
                });
                break;
            }
            case 701:
            {
                UIManager.ShowUI(701, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, m_Data.ParamList[1]);
                });
                break;
            }
            case 525:
            {
                // Window 525 is not opened here; only CloseOtherTip runs.
                break;
            }
            default:
            {
                // Any window id without a special case is opened directly with no follow-up event.
                UIManager.ShowUI(m_Data.ParamList[0]);
                break;
            }
        }

        CloseOtherTip();
    }

    /// <summary>
    /// Some tip windows are closed outright, and others are moved off-screen so they stay loaded.
    /// Window 331 is closed first and then moved off-screen if it still exists.
    /// </summary>
    private void CloseOtherTip()
    {
        UIManager.CloseUI(331, true, false);
        // Tests the returned window through Unity's object-to-bool conversion; the other checks
        // compare with null.
        if (UIManager.GetUIByUIInfo(351))
        {
            UIManager.CloseUI(351, true, false);
        }
        if (UIManager.GetUIByUIInfo(167) != null)
        {
            UIManager.GetUIByUIInfo(167).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        UIManager.CloseUI(78, true, false);
        UIManager.CloseUI(283, true, false);
        UIManager.CloseUI(157, true, false);
        UIManager.CloseUI(213, true, false);
        UIManager.CloseUI(352, true, false);
        UIManager.CloseUI(296, true, false);
        UIManager.CloseUI(360, true, false);
        if (UIManager.GetUIByUIInfo(314) != null)
        {
            UIManager.GetUIByUIInfo(314).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(225) != null)
        {
            UIManager.GetUIByUIInfo(225).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(331) != null)
        {
            UIManager.GetUIByUIInfo(331).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(326) != null)
        {
            UIManager.GetUIByUIInfo(326).transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(399) != null)
        {
            UIManager.GetUIByUIInfo(399).transform.localPosition = new Vector3(5000, 5000, 0);
        }
    }

    /// <summary>
    /// Returns true when bit Index of the invest record is clear. For example, Index 3 gives the
    /// mask 8, and a record of 5 (binary 101) ANDed with 8 is 0, so the result is true. C# masks
    /// shift counts to their low five bits, so an Index of 32 tests bit 0.
    /// </summary>
    public bool GetYuanBaoInvest(int Index)
    {
        int nFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestRecord);
        int nFlagBit = 1 << Index;
        if ((nFlag & nFlagBit) == 0)
        {
            return true;
        }

        return false;
    }

    // 是否可投资
    public bool IsCanYuanBaoInvest()
    {
        // An invest type with no table row means nothing can be invested.
        int nCostType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);  // 参加条件
        Tab_SYHYuanBaoInvestType tabelData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(nCostType);
        if (tabelData == null)
            return false;

        List<Tab_SYHYuanBaoInvest> InvestList = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        // Row IDs hold type times 100 plus a slot index; for example ID 1203 belongs to type 12,
        // slot 3. The first row of the player's type whose slot bit is still clear makes the
        // result true.
        for (int i = 0; i < InvestList.Count; i++)
        {
            // 在任务表中的一个大类中查找哪个任务可以继续投资
            if (InvestList[i].ID / 100 == nCostType)
            {
                int nCurLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                int nIndex = InvestList[i].ID % 100;
                if (GetYuanBaoInvest(nIndex))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Closes the tip UI only when the UIManager flag reports that panel is present.
    /// </summary>
    private void CloseSopThreePanel()
    {
        if (UIManager.Instance().HaveSopThreeTipPanel)
        {
            UIManager.Instance().CloseOrOpenTipUI(false);
        }
    }

    /// <summary>
    /// 打开拍卖行界面的回调方法
    /// </summary>
    /// <param name="bSucc"></param>
    /// <param name="param"></param>
    private void OpenUIOnCall_Auction(bool bSucc, object[] param)
    {
        // GotoType starts as m_WantBuyIndex and is replaced only when the item's auction row is
        // found and its AuctionType appears in the class TypeList. For example, TypeList [4, 7, 9]
        // with AuctionType 7 gives GotoType 1.
        int id = Convert.ToInt32(param[0]);
        GameManager.gameManager.AuctionManager.GotoItemId = id;
        GameManager.gameManager.AuctionManager.GotoType = m_WantBuyIndex;

        List<Tab_AuctionItem> auction = DataInstance<Tab_AuctionItem>.Instance.ListData;
        for (int i = 0; i < auction.Count; i++)
        {
            if (auction[i].ID == id)
            {
                Tab_AuctionClass curAuctionClass = DataInstance<Tab_AuctionClass>.Instance.GetDataById(auction[i].AuctionClass);
                for (int j = 0; j < curAuctionClass.TypeList.Count; j++)
                {
                    if (curAuctionClass.TypeList[j] == auction[i].AuctionType)
                    {
                        GameManager.gameManager.AuctionManager.GotoType = j;
                        break;
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// 委托中自动寻路的回调函数
    /// </summary>
    private void OnSelectNPC(object[] vParams)
    {
        // The boxed int unboxes to the NPC base id; if that NPC is found in the scene, the main
        // player selects it as target.
        int nC = (int)vParams[0];
        Obj_Character tNpc = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(nC, true);
        if (tNpc != null)
        {
            ObjManager.Instance.MainPlayer.OnSelectTarget(tNpc, true);
        }
    }

    //获得第十天活动排名情况
    private bool IsOpenRank()
    {
        // Opening the rank uses the server open date at midnight plus max(9, config 8002's Param)
        // days. (int) truncates TotalDays toward zero. With offset 9, the cutoff is D+9 00:00; at
        // D+9 12:00 the span is -0.5, giving 0 and true, and at D+10 00:00 it is -1 and false.
        DateTime openDate = new DateTime(
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        Tab_ClientConfig tClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8002);
        int ekF = 9;
        // The config value can only lengthen the period beyond 9 days, never shorten it.
        if (tClientConfig.Param > 9)
        {
            ekF = tClientConfig.Param;
        }
        openDate = openDate.AddDays(ekF);
        DateTime curTime = ServerTimeHelper.GetCurDateTime();

        TimeSpan span = openDate - curTime;
        int totalDays = (int)span.TotalDays;
        return totalDays >= 0;
    }
}
