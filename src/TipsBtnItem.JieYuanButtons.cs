/*
 * Button handlers for an item tips popup. Most handlers follow one of two shapes. In the first,
 * the handler checks or sets some player-data state, closes this popup through ClosePopUI, and
 * opens another UI with UIManager.ShowUI; any event for that UI is raised from the ShowUI
 * callback, so it fires only once the UI reports it has been shown. In the second, the handler
 * sends a network request about the selected item, identified by its guid. The handlers share the
 * selection fields m_SelectItem, m_SelectJieYuanItem and m_SelectBenYuanItem. Some handlers write
 * fields in the player data pool before the next UI is opened, so the order of those statements
 * matters.
 */
using Games.Item;
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class TipsBtnItem : ComponentBase
{
    #region 界面按钮Hanlder

    #region    金币灵能界的 使用 按钮
    /// <summary>
    /// Opens UI 92 and, from its show callback, raises Event_IntegralItemBtnClick with 50302. The
    /// _6 to _9 handlers below follow the same steps and pass 60302, 70302, 80302 and 90302
    /// instead.
    /// </summary>
    public void ShengLingJieBtnOnClick_5(GameObject go)
    {
        // When CheckFunctionOpen fails, the handler returns before ClosePopUI, so the popup stays
        // open and nothing else happens.
        if (!CheckFunctionOpen())
        {
            return;
        }
        // The popup is closed before the next UI is requested, so it is already gone even if
        // ShowUI does not complete.
        ClosePopUI();
        UIManager.ShowUI(92, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, 50302, null);
        });
    }

    /// <summary>
    /// Same flow as _5, with 60302 in the event.
    /// </summary>
    public void ShengLingJieBtnOnClick_6(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(92, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, 60302, null);
        });
    }

    public void ShengLingJieBtnOnClick_7(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(92, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, 70302, null);
        });
    }

    public void ShengLingJieBtnOnClick_8(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(92, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, 80302, null);
        });
    }

    public void ShengLingJieBtnOnClick_9(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(92, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, 90302, null);
        });
    }
    #endregion

    #region 界灵碎片使用
    /// <summary>
    /// Closes UIs 470 and 471, shows 408, stores this button's slot index in
    /// JieSoulStoneData.JieSoulSelectIndex, then shows 415. The nine handlers in this region differ
    /// only in that index, which runs from 0 to 8.
    /// </summary>
    public void JieSoulBtnOnClick_0(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        // The index is written after 408 is shown but before 415 is shown, so 415 already sees the
        // new selection when it opens.
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 0;
        UIManager.ShowUI(415);
    }

    public void JieSoulBtnOnClick_1(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 1;
        UIManager.ShowUI(415);
    }

    public void JieSoulBtnOnClick_2(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 2;
        UIManager.ShowUI(415);
    }

    public void JieSoulBtnOnClick_3(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 3;
        UIManager.ShowUI(415);
    }

    public void JieSoulBtnOnClick_4(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 4;
        UIManager.ShowUI(415);
    }

    public void JieSoulBtnOnClick_5(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 5;
        UIManager.ShowUI(415);
    }

    public void JieSoulBtnOnClick_6(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 6;
        UIManager.ShowUI(415);
    }

    public void JieSoulBtnOnClick_7(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 7;
        UIManager.ShowUI(415);
    }

    public void JieSoulBtnOnClick_8(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(470, true, false);
        UIManager.CloseUI(471, true, false);
        UIManager.ShowUI(408);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = 8;
        UIManager.ShowUI(415);
    }
    #endregion

    #region 界缘石使用
    /// <summary>
    /// Stores this button's number, 0 to 3 across the four handlers, in JieYuanData.CurrentItemId
    /// before showing UI 211. From the show callback it then switches the compound panel to tab 6.
    /// All four handlers pick the same tab; only CurrentItemId differs.
    /// </summary>
    public void JieYuanCompoundBtnOnClick_0(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.JieYuanData.CurrentItemId = 0;
        UIManager.ShowUI(211, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 6, null);
        });
    }

    public void JieYuanCompoundBtnOnClick_1(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.JieYuanData.CurrentItemId = 1;
        UIManager.ShowUI(211, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 6, null);
        });
    }

    public void JieYuanCompoundBtnOnClick_2(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.JieYuanData.CurrentItemId = 2;
        UIManager.ShowUI(211, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 6, null);
        });
    }

    public void JieYuanCompoundBtnOnClick_3(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.JieYuanData.CurrentItemId = 3;
        UIManager.ShowUI(211, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 6, null);
        });
    }
    #endregion

    /// <summary>
    /// m_CommonData.UseParamList supplies two values. Entry 0 is the UI id to show, and entry 1 is
    /// passed to ShowUI as the param array. The callback reads param[0] back and forwards it with
    /// Event_OnOpenWorldServerUI. The list needs at least two entries, and the unboxing cast needs
    /// that value to arrive as an int. Unlike the handlers above, this one closes the popup after
    /// ShowUI.
    /// </summary>
    public void OnYiLuoZhanJingBtnClick(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        UIManager.ShowUI(m_CommonData.UseParamList[0],
            delegate (bool bSucc, object[] param)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OnOpenWorldServerUI, (int)param[0]);
            }, new object[] { m_CommonData.UseParamList[1] });
        ClosePopUI();
    }

    /// <summary>
    /// This handler does not delete anything itself. It records the selected item on the bag UI's
    /// UIBagCtrl and sends a CG_Level2PwdShow request of type UNPWD_DELETE. It closes the popup
    /// first and plays sound 22021 last.
    /// </summary>
    public void AbandonBtnOnClick(GameObject go)
    {
        ClosePopUI();
        GameObject uiObject = UIManager.GetUIByUIInfo(UIInfo.UIBag);
        // When the bag UI is not open, no item is recorded, but the request is still sent.
        if (null != uiObject)
        {
            // CheckAndAddComp adds a UIBagCtrl to the bag object if it has none, so the assignment
            // always has a target.
            CheckAndAddComp<UIBagCtrl>(uiObject).m_curSelectCitemForLevel2PwdUnLock = m_SelectItem;
        }

        CG_Level2PwdShow pMsg = new CG_Level2PwdShow();

        //类型
        pMsg.type = (int)EQUIP_TYPE.UNPWD_DELETE;
        Garrevex.NetworkSystem.Instance.SendMessage(pMsg);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    /// <summary>
    /// Does nothing when there is no main player. A stack of more than one opens the batch popup in
    /// Delete mode, with mainPlayer.DeleteItem as its callback, so the player chooses how many to
    /// delete. Otherwise the whole count is deleted directly.
    /// </summary>
    void AbandonItem()
    {
        ObjManager objMgr = Singleton<ObjManager>.Instance;
        Obj_MainPlayer mainPlayer = objMgr.MainPlayer;
        if (null == mainPlayer)
        {
            return;
        }

        if (m_SelectItem.ItemCount > 1)
        {
            PopBatchUsed.OpenPopBatchUsedUI(m_SelectItem, mainPlayer.DeleteItem, PopBatchUsed.BatchTipType.Delete);
        }
        else
        {
            mainPlayer.DeleteItem(m_SelectItem, m_SelectItem.ItemCount);
        }
    }
    /// <summary>
    /// The popup is closed first, so it is gone even when one of the checks below blocks the
    /// action.
    /// </summary>
    void AuctionBtnOnClick(GameObject go)
    {
        ClosePopUI();
        // In another world the handler returns silently, with no tip.
        if (Utils.IsInOtherWorld())
        {
            return;
        }

        // Tests the EFO_AUCTION bit of the FunctionOpen flags. If the bit is clear, tip 1662159 is
        // shown instead of the auction flow.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFUNCTION_OPEN.EFO_AUCTION))
        {
            MessageTipManager.ShowTips(1662159);
            return;
        }
        // Uses the same record-then-request steps as AbandonBtnOnClick, but the request type is
        // Auction.
        GameObject uiObject = UIManager.GetUIByUIInfo(UIInfo.UIBag);
        if (null != uiObject)
        {
            CheckAndAddComp<UIBagCtrl>(uiObject).m_curSelectCitemForLevel2PwdUnLock = m_SelectItem;
        }

        CG_Level2PwdShow pMsg = new CG_Level2PwdShow();

        //类型
        pMsg.type = (int)EQUIP_TYPE.Auction;
        Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
    }

    /// <summary>
    /// Shows the ShouHu UI with UpdateShouHuRenewUI as its show callback. It then closes every pop
    /// UI and this popup.
    /// </summary>
    void RenewBtnOnClick(GameObject go)
    {
        UIManager.ShowUI(UIInfo.UIShouHu, UpdateShouHuRenewUI);
        UIManager.Instance().CloseAllPopUI();
        ClosePopUI();
    }

    /// <summary>
    /// Runs as the ShowUI callback. It ignores bSuccess and param, and sends the selected item to
    /// the ShouHu panel through Event_UpdateShouHuPanel.
    /// </summary>
    void UpdateShouHuRenewUI(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent<CItem>(EEventType.Event_UpdateShouHuPanel, m_SelectItem);
    }

    void DressBtnOnClick(GameObject go)
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        // Asks the main player to equip the selected item from the backpack. The popup is closed
        // afterwards.
        mainPlayer.EquipItemInBackPack(m_SelectItem);

        ClosePopUI();
    }

    /// <summary>
    /// Shows why the selected equipment cannot be worn. The level requirement is checked first. The
    /// class check runs only when the level is high enough, so at most one tip appears. The popup
    /// is closed in every case.
    /// </summary>
    void PromptOnClick(GameObject go)
    {
        int playerMenPai = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        int equipMenPai = m_SelectItem.GetCommonItemTab.MenPaiRequire;

        if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < m_SelectItem.GetCommonItemTab.MinLevelRequire)
        {
            // The ChangeJobBase row for the item's MenPaiRequire supplies the AdvancedName shown
            // in tip 11662. If that row is missing, no tip is shown.
            Tab_ChangeJobBase tabMenpai = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(equipMenPai);

            if (null != tabMenpai)
            {
                MessageTipManager.ShowTips(11662, new object[] { m_SelectItem.GetCommonItemTab.MinLevelRequire, tabMenpai.AdvancedName });
            }
        } 
        else if (playerMenPai / (int)ECHANGEJOB_MENPAI_BIT.ECMB_TYPESTEP == equipMenPai / (int)ECHANGEJOB_MENPAI_BIT.ECMB_TYPESTEP
            && playerMenPai < equipMenPai)
        {
            // Reached when both ids divided by ECMB_TYPESTEP give the same group but the player's
            // id is lower. For example, if the step were 10, player 21 and item 23 both give group
            // 2, and 21 < 23, so tip 11668 appears. Player 31 gives group 3, so no tip appears.
            MessageTipManager.ShowTips(11668);
        }

        ClosePopUI();
    }

    void UnDressBtnOnClick(GameObject go)
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        // Asks the main player to unequip the selected item. The popup is closed afterwards.
        mainPlayer.UnEquipedEquip(m_SelectItem);

        ClosePopUI();
    }

    void DisplayOnClick(GameObject go)
    {
        // Sends the item's guid and name through Event_ChatShowEquip. All pop UIs are then closed.
        CEventManager.Instance.FireEvent<long, string>(EEventType.Event_ChatShowEquip, m_SelectItem.ItemGuid, m_SelectItem.GetName());

        UIManager.Instance().CloseAllPopUI();
        ClosePopUI();
    }

    void QiLingBtnOnClick(GameObject vObj)
    {
        // Registers cache value 3 for the QiLingZhuLing UI before it is shown. The show callback
        // then passes the item guid with Event_UsedBtnOpt_QiLing_Set0.
        UIManager.AddCacheUIInfoToUI(UIInfo.UIQiLingZhuLing, 3);
        UIManager.ShowUI(UIInfo.UIQiLingZhuLing, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<long>(EEventType.Event_UsedBtnOpt_QiLing_Set0, m_SelectItem.ItemGuid);
        });
        ClosePopUI();
    }

    /// <summary>
    /// The sound plays and all tips close whether or not the request goes out. Note that
    /// CanDecomposeJuHun is checked with the item's table id, while the message carries the item's
    /// guid in a one-element list.
    /// </summary>
    public void OnDecomposeJuHunBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanDecomposeJuHun(m_SelectItem.ItemId))
        {
            CG_DecomposeJuHun_Ask pMsg = new CG_DecomposeJuHun_Ask();
            pMsg.List.Add(m_SelectItem.ItemGuid);
            Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
        }
        UIManager.CloseAllTipUI();
    }

    public void OnEquipJuHunBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Unlike decompose and split, the equip and unequip checks take the item guid.
        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanEquipJuHunData(m_SelectItem.ItemGuid))
        {
            CG_EquipJuHun_Ask pMsg = new CG_EquipJuHun_Ask();
            pMsg.Guid = m_SelectItem.ItemGuid;
            Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
        }
        UIManager.CloseAllTipUI();
    }

    public void OnUnEquipJuHunBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanUnEquipJuHun(m_SelectItem.ItemGuid))
        {
            CG_UnEquipJuHun_Ask pMsg = new CG_UnEquipJuHun_Ask();
            pMsg.Guid = m_SelectItem.ItemGuid;
            Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
        }
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Scans every compound row and every entry in its RequireIDList. The break leaves only the
    /// inner loop, so the CompoundID of the last row that lists nId is returned, or -1 when no row
    /// lists it. For example, with rows (CompoundID 7, [3,5]) and (CompoundID 9, [5]), nId 5
    /// returns 9. The &gt;= 0 test means a negative nId never matches.
    /// </summary>
    public int GetGotoComposeId(int nId)
    {
        int gotoId = -1;
        List<Tab_ItemCompoundBase> itemList = DataInstance<Tab_ItemCompoundBase>.Instance.ListData;
        for (int i = 0; i < itemList.Count; ++i)
        {
            for (int j = 0; j < itemList[i].RequireIDList.Count; ++j)
            {
                if (itemList[i].RequireIDList[j] >= 0 && itemList[i].RequireIDList[j] == nId)
                {
                    gotoId = itemList[i].CompoundID;
                    break;
                }
            }
        }
        return gotoId;
    }

    public void OnComposeJuHunBtnClick(GameObject go)
    {
        // The id is found before ShowUI and captured by the callback. The callback stores it, even
        // when it is -1, in InlayData.CurrentItemId and then selects tab 4.
        int nId = GetGotoComposeId(m_SelectItem.ItemId);
        UIManager.ShowUI(UIInfo.UIGem, delegate (bool bSucc, object[] param)
        {
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = nId;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 4);
        });
        UIManager.CloseAllTipUI();
    }

    public void OnLevelUpJuHunBtnClick(GameObject go)
    {
        // Uses sound 22003, not 22021. It asks for the level-up panel with the item guid and
        // closes all tips.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CEventManager.Instance.FireEvent<long>(EEventType.Event_ShowJuHunLevelUpPanel, m_SelectItem.ItemGuid);
        UIManager.CloseAllTipUI();
    }

    public void OnSplitJuHunBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanSplitJuHun(m_SelectItem.ItemId))
        {
            // The compound row and the common item row are both looked up by the same ItemId. If
            // any lookup in this block fails, the handler returns before CloseAllTipUI, so the
            // tips stay open.
            Tab_ItemCompoundBase tabItemCompoundTable = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_SelectItem.ItemId);
            if (null == tabItemCompoundTable)
            {
                return;
            }

            Tab_CommonItem tabCommonItemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
            if (null == tabCommonItemTable)
            {
                return;
            }

            string confirmText = StrDictionary.GetClientDictionaryString(85004);
            string detailText = string.Empty;
            // The item's Quality is used as an index into ItemQualityColor.
            string nameColor = ColorManager.ItemQualityColor[tabCommonItemTable.Quality];
            // The experience value is computed from the item id and its WuHunLvl. It is shown in
            // every text variant below.
            long expValue = GameManager.gameManager.PlayerDataPool.JuHunData.GetJuHunComposeExp(m_SelectItem.ItemId, m_SelectItem.WuHunLvl);
            // RequireIDList needs at least two entries. Entry 1 is treated as a base item id, and
            // entry 0, read below, is the target item whose name is shown.
            int requireBase = tabItemCompoundTable.RequireIDList[1];

            Tab_CommonItem aimItemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabItemCompoundTable.RequireIDList[0]);
            if (null == aimItemTable)
            {
                return;
            }

            // Chooses one of three texts. When WuHunCostType > 0, text 85024 is used, which also
            // shows a WuHunCostValue cost; that cost is nonzero only when WuHunCostType is 65.
            // When a base item exists, text 85005 is used and also names the base item. Otherwise
            // text 85002 is used.
            if (tabItemCompoundTable.WuHunCostType > 0)
            {
                // CostValue goes into exactly one of the two cost slots, depending on CostType,
                // and the other slot is 0. For example, CostType 25 with CostValue 500 gives
                // costRequire 0 and costBind 500. Any other CostType shows both as 0.
                int costRequire = tabItemCompoundTable.CostType == 24/*银两*/ ? tabItemCompoundTable.CostValue : 0;
                int costBind = tabItemCompoundTable.CostType == 25/*元宝*/ ? tabItemCompoundTable.CostValue : 0;
                int costWuhun = tabItemCompoundTable.WuHunCostType == 65 ? tabItemCompoundTable.WuHunCostValue : 0;
                detailText = StrDictionary.GetClientDictionaryString(85024, ChatTool.SetTextColor(nameColor, tabCommonItemTable.Name), ChatTool.SetTextColor(ColorManager.ItemQualityColor[aimItemTable.Quality], aimItemTable.Name), costRequire, costBind, costWuhun, expValue);
            }
            else if (requireBase > 0)
            {
                Tab_CommonItem baseItemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById(requireBase);
                if (null == baseItemTable)
                {
                    return;
                }

                int costRequire = tabItemCompoundTable.CostType == 24/*银两*/ ? tabItemCompoundTable.CostValue : 0;
                int costBind = tabItemCompoundTable.CostType == 25/*元宝*/ ? tabItemCompoundTable.CostValue : 0;

                detailText = StrDictionary.GetClientDictionaryString(85005, ChatTool.SetTextColor(nameColor, tabCommonItemTable.Name), ChatTool.SetTextColor(ColorManager.ItemQualityColor[aimItemTable.Quality], aimItemTable.Name), ChatTool.SetTextColor(ColorManager.ItemQualityColor[baseItemTable.Quality], baseItemTable.Name), costRequire, costBind, expValue);
            }
            else
            {
                int costRequire = tabItemCompoundTable.CostType == 24/*银两*/ ? tabItemCompoundTable.CostValue : 0;
                int costBind = tabItemCompoundTable.CostType == 25/*元宝*/ ? tabItemCompoundTable.CostValue : 0;
                detailText = StrDictionary.GetClientDictionaryString(85002, ChatTool.SetTextColor(nameColor, tabCommonItemTable.Name), ChatTool.SetTextColor(ColorManager.ItemQualityColor[aimItemTable.Quality], aimItemTable.Name), costRequire, costBind, expValue);
            }
            // The guid passed as the last argument is handed back to SplitJuHun when the player
            // confirms.
            MessageBoxLogic.OpenOKCancelBox(detailText, confirmText, SplitJuHun, null, m_SelectItem.ItemGuid);
        }
        UIManager.CloseAllTipUI();
    }

    public void SplitJuHun(System.Object obj)
    {
        CG_SplitJuHun pMsg = new CG_SplitJuHun();
        // Expects obj to be the boxed long guid that OnSplitJuHunBtnClick passes through the
        // message box.
        pMsg.Guid = (long)obj;
        Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
    }

    void JieYuanEnEquipBtnOnClick(GameObject vObj)
    {
        // When nothing is selected, the handler does nothing: no sound, no request, and the popup
        // stays open.
        if (null != m_SelectJieYuanItem)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            CG_EquipJieYuan_Ask pMsg = new CG_EquipJieYuan_Ask();
            pMsg.Guid = m_SelectJieYuanItem.Guid;
            Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
            ClosePopUI();
        }
    }

    void JieYuanUnEquipBtnOnClick(GameObject vObj)
    {
        if (null != m_SelectJieYuanItem)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            CG_UnEquipJieYuan_Ask pMsg = new CG_UnEquipJieYuan_Ask();
            pMsg.Guid = m_SelectJieYuanItem.Guid;
            Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
            ClosePopUI();
        }
    }

    void JieYuanAuctionBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // As in AuctionBtnOnClick, the popup is closed before the other-world check. This path
        // does not test the auction function bit.
        ClosePopUI();
        if (Utils.IsInOtherWorld())
        {
            return;
        }

        // When the EMF_Level2PwdStage mission flag is set, the second-password check UI is shown
        // instead of the sale UI.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(UIInfo.UICheckLvel2PwdExist);
        }
        else
        {
            UIManager.ShowUI(UIInfo.UIWantSale, delegate (bool bSynnc, object[] vParam)
            {
                // Opens the sale UI at step 0 for the selected JieYuan item, tagged with
                // EAuctionItemType.JieYuan.
                CEventManager.Instance.FireEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, m_SelectJieYuanItem, EAuctionItemType.JieYuan);
            });
        }
    }

    void JieYuanQHBtnOnClick(GameObject vObj)
    {
        if (null != m_SelectJieYuanItem)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            // If the selection or its table row is missing, nothing opens and the popup stays
            // open.
            Tab_JieYuanBase tabJieYuanTable = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_SelectJieYuanItem.Id);
            if (null != tabJieYuanTable)
            {
                // The item's Component is written before the strengthen UI opens, so that UI
                // starts with it.
                GameManager.gameManager.PlayerDataPool.JieYuanData.LevelUpSelectComponent = tabJieYuanTable.Component;
                UIManager.ShowUI(UIInfo.UIJieYuanQiangHua);
                ClosePopUI();
            }
        }
    }

    /// <summary>
    /// Chooses how to decompose. Items with Component 0 are sent at once. Otherwise, items with
    /// Quality below 4 are also sent at once, and Quality 4 or higher needs a confirmation first,
    /// or the password check when the mission flag is set. For example, Component 2 with Quality 3
    /// is sent directly, while Component 2 with Quality 4 asks first. Only that last branch closes
    /// the decompose UI and the tips.
    /// </summary>
    void JieYuanFenJieBtnOnClick(GameObject vObj)
    {
        if (null != m_SelectJieYuanItem)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

            Tab_JieYuanBase tabJieYuanTable = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_SelectJieYuanItem.Id);
            if (null == tabJieYuanTable)
            {
                return;
            }

            if (tabJieYuanTable.Component == 0)
            {
                SendJieYuanDecomposeMsg();
            }
            else
            {
                if (tabJieYuanTable.Quality >= 4)
                {
                    UIManager.CloseUI(UIInfo.UIJieYuanDecompose);
                    UIManager.CloseAllTipUI();

                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
                    {
                        UIManager.ShowUI(UIInfo.UICheckLvel2PwdExist);
                    }
                    else
                    {
                        string strName;
                        // When the suit row exists, the suit name is put in front of the item
                        // name. The trailing [-] ends the colour that the quality colour prefix
                        // starts.
                        Tab_JieYuanSuitInfo tabSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance
                                   .GetDataById(tabJieYuanTable.SuitId);
                        if (null == tabSuitInfo)
                        {
                            strName = string.Format("{0}{1}[-]", ColorManager.ItemQualityColor[tabJieYuanTable.Quality], tabJieYuanTable.Name);
                        }
                        else
                        {
                            strName = string.Format("{0}{1}[-]", ColorManager.ItemQualityColor[tabJieYuanTable.Quality],
                                                    tabSuitInfo.Name + tabJieYuanTable.Name);
                        }

                        // The confirmation has an empty second string. SendJieYuanDecomposeMsg
                        // runs only when the player confirms.
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(25500, strName), "",
                                                            SendJieYuanDecomposeMsg);
                    }
                }
                else
                {
                    SendJieYuanDecomposeMsg();
                }
            }
        }
    }

    void SendJieYuanDecomposeMsg()
    {
        // The selection is checked again here because this method can run later, from the message
        // box callback.
        if (null != m_SelectJieYuanItem)
        {
            List<Int64> jieYuanGuidList = new List<Int64>();
            jieYuanGuidList.Add(m_SelectJieYuanItem.Guid);

            CG_DecomposeJieYuan_Ask pMsg = new CG_DecomposeJieYuan_Ask();
            // The request always carries exactly one guid, even though it takes a list.
            pMsg.List.AddRange(jieYuanGuidList);
            Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
        }
    }

    void InitBenYuanRightBtn(bool bIsEquiped)
    {
        if (bIsEquiped)
        {
            m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
            // Assigning onClick, rather than adding to it, replaces the previous handler. The
            // single button therefore switches between unequip and equip without stacking
            // handlers.
            UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanUnEquipBtnOnClick;
        }
        else
        {
            m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);
            UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanEnEquipBtnOnClick;
        }
    }

    public void BenYuanEnEquipBtnOnClick(GameObject vObj)
    {
        CG_EquipBenYuan pMsg = new CG_EquipBenYuan();
        // Sends an equip request for the selected BenYuan item's guid and closes the popup.
        pMsg.Guid = m_SelectBenYuanItem.Guid;
        Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
        ClosePopUI();
    }

    public void BenYuanUnEquipBtnOnClick(GameObject vObj)
    {
        CG_UnEquipBenYuan pMsg = new CG_UnEquipBenYuan();
        pMsg.Guid = m_SelectBenYuanItem.Guid;
        Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
        ClosePopUI();
    }

    public void BenYuanSJBtnOnClick(GameObject vObj)
    {
        // Closes both BenYuan body UIs before opening the step-up UI. The item is then passed in
        // through Event_BenYuanStepUpInit from the show callback.
        UIManager.CloseUI(UIInfo.UIBenYuanImputBody);
        UIManager.CloseUI(UIInfo.UIBenYuanBagBody);
        UIManager.ShowUI(UIInfo.UIBenYuanStepUp, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanStepUpInit, m_SelectBenYuanItem);
        });
        ClosePopUI();
    }

    public void BenYuanQHBtnOnClick(GameObject vObj)
    {
        UIManager.CloseUI(UIInfo.UIBenYuanImputBody);
        UIManager.CloseUI(UIInfo.UIBenYuanBagBody);
        // Follows the same close-then-show steps as BenYuanSJBtnOnClick, for the strengthen UI and
        // Event_BenYuanQiangHuaInit.
        UIManager.ShowUI(UIInfo.UIBenYuanQiangHua, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanQiangHuaInit, m_SelectBenYuanItem);
        });
        ClosePopUI();
    }

    public void BenYuanAuctionBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        // Unlike JieYuanAuctionBtnOnClick, this handler has no mission-flag check and no sound. It
        // goes straight to the sale UI, tagged with EAuctionItemType.BenYuan.
        UIManager.ShowUI(UIInfo.UIWantSale, delegate (bool bSynnc, object[] vParam)
        {
            CEventManager.Instance.FireEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, m_SelectBenYuanItem, EAuctionItemType.BenYuan);
        });
    }

    public void BenYuanSellBtnOnClick(GameObject vObj)
    {
        // The popup and both BenYuan body UIs are closed even when nothing is selected. A sell
        // request with one guid goes out only when an item is selected.
        ClosePopUI();
        UIManager.CloseUI(UIInfo.UIBenYuanImputBody);
        UIManager.CloseUI(UIInfo.UIBenYuanBagBody);

        if (null != m_SelectBenYuanItem)
        {
            CG_BenYuanSell_Ask pMsg = new CG_BenYuanSell_Ask();
            pMsg.SellList.Add(m_SelectBenYuanItem.Guid);
            Garrevex.NetworkSystem.Instance.SendMessage(pMsg);
        }
    }

    #endregion
}
