// ReSharper disable once CheckNamespace

using System;
using Games;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public partial class TipsBtnItem : ComponentBase
{
    private void JumpActivityUIBtnOnClick(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();

        // Closes the tip popup and opens the activity calendar. The list-init event, with 1 as its
        // argument, is fired from the ShowUI callback rather than right after the call. If
        // CheckFunctionOpen fails, nothing is closed or shown.
        UIManager.ShowUI(UIInfo.ActivityCalenderPanel, delegate
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitActivityItemList, 1);
        });
    }

    private void GuildBossItemBtnOnClick(GameObject vObj)
    {
		if (false == CheckFunctionOpen())
        {
            return;
        }

		// Both this check and the function-open check return before ClosePopUI, so in those cases
		// the popup stays open.
		if (Utils.IsInOtherWorld())
           return;

        ClosePopUI();

        // A GuildId above zero is treated as guild membership, and the boss data request is sent
        // just before the raid panel is shown. Otherwise string id 11001 is placed in m_StrId and
        // the shared TipBtnOnClick path is reused with a null object.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            CG_GetGuildBossData msg = new CG_GetGuildBossData();
            NetworkSystem.Instance.SendMessage(msg);
            UIManager.ShowUI(UIInfo.GuildRaidPanel);
        }
        else
        {
            m_StrId = 11001;
            TipBtnOnClick(null);
        }
    }

    private void SuiCongJingPoBtnOnClick(GameObject vObj)
    {
        // ClosePopUI runs before the open check, so the popup is closed whether the star soul UI
        // opens or the fallback runs.
        ClosePopUI();

        // On success the star soul UI gets StarSoulUILogic.ItemButtonOnClick as its callback and
        // 999 as its parameter. On failure m_StrId is set to 2003071 and TipBtnOnClick is reused,
        // the same fallback most handlers below use.
        if (CheckUseLogic(EFunctionOpenID.ID_StarSoul_Btn))
        {
            UIManager.ShowUI(UIInfo.StarSoulUI, StarSoulUILogic.ItemButtonOnClick, 999);
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }
    
    private void SuiCongShenHunBtnOnClick(GameObject vObj)
    {
        ClosePopUI();

        // Both conditions must hold, so a selected item with no common item row falls into the
        // fallback branch, just like a closed function. The row's UseParam is passed to ShowUI,
        // and the callback casts param[0] to int for the pet soul event. That slot must hold a
        // boxed int, or the unboxing cast throws.
        if (CheckUseLogic(EFunctionOpenID.ID_StarSoul_Btn) && m_SelectItem.GetCommonItemTab != null)
        {
            UIManager.ShowUI(UIInfo.StarSoulUI, delegate(bool bSucc, object[] param)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowPetSoulPanel, (int)param[0]);
            }, m_SelectItem.GetCommonItemTab.UseParam);
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    private void SuiCongShuiPianBtnOnClick(GameObject vObj)
    {
        // The item row is read before ClosePopUI, so an unknown item id returns with the popup
        // still open.
        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (null == item) return;
        ClosePopUI();
        // With the function open, UseParamSec is passed to the star soul UI. With it closed, no
        // tip is shown: a CG_UnLockStarSoulUnit request carrying UseParamSec as Id is sent, and
        // the bag popup is closed if it exists.
        if (CheckUseLogic(EFunctionOpenID.ID_StarSoul_Btn))
        {
            UIManager.ShowUI(UIInfo.StarSoulUI, StarSoulUILogic.ItemButtonOnClick, item.UseParamSec);
        }
        else
        {
            CG_UnLockStarSoulUnit msg = new CG_UnLockStarSoulUnit();
            msg.Id = item.UseParamSec;
            NetworkSystem.Instance.SendMessage(msg);
            if (UIManager.GetUIByUIInfo(UIInfo.PopBagUI) != null)
            {
                UIManager.CloseUI(UIInfo.PopBagUI);
            }
        }
    }

    private void SuiCongJingYanDanBtnOnClick(GameObject vObj)
    {
        ClosePopUI();

        if (CheckUseLogic(EFunctionOpenID.ID_StarSoul_Btn))
        {
            // The prop symbol panel is opened from inside the star soul UI callback, so it is
            // shown only after that ShowUI call reports back.
            UIManager.ShowUI(UIInfo.StarSoulUI, delegate(bool bSync, object[] vParam)
            {
                UIManager.ShowUI(UIInfo.StarSoulPropSymbol);
            });
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }
    
    private void SuiCongKuoZhanKaOnClick(GameObject vObj)
    {
        ClosePopUI();
        // This overload of CheckUseLogic takes no function id, unlike the handlers above.
        if (CheckUseLogic())
        {
            UIManager.ShowUI(UIInfo.StarSoulUI, delegate(bool bSync, object[] vParam)
            {
                // The callback reads m_CommonData when it runs, not when the button was clicked,
                // and needs UseParamList to have at least one entry. A negative first entry
                // becomes 0: -1 caches 0, while 2 caches 2. The value is cached before the
                // switch-panel event is fired.
                int type = 0;
                if (m_CommonData.UseParamList[0] >= 0)
                { 
                    type = m_CommonData.UseParamList[0]; 
                }
                UIManager.AddCacheUIInfo(type);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }
    
    private void SuiCongJiBanOnClick(GameObject vObj)
    {
        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        // As in the shard handler, a missing row returns before ClosePopUI, leaving the popup
        // open.
        if (null == item) return;
        ClosePopUI();
        if (CheckUseLogic())
        {
            UIManager.ShowUI(UIInfo.StarSoulUI, delegate(bool bSync, object[] vParam)
            {
                // The cached code puts UseParamSec in the hundreds and a fixed 3 in the units:
                // UseParamSec 5 gives 3 + 500 = 503. The handler below uses 4 instead, so for the
                // same row the two codes differ only in the last digit. The closure uses the row
                // fetched at click time.
                UIManager.AddCacheUIInfo(3 + item.UseParamSec * 100);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    private void SuiCongQiShenOnClick(GameObject vObj)
    {
        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (null == item) return;
        ClosePopUI();
        if (CheckUseLogic())
        {
            UIManager.ShowUI(UIInfo.StarSoulUI, delegate(bool bSync, object[] vParam)
            {
                // Same packing with 4 in the units: UseParamSec 5 gives 4 + 500 = 504.
                UIManager.AddCacheUIInfo(4 + item.UseParamSec * 100);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }
    
    private void ZuoJiShouHunBtnOnClick(GameObject vObj)
    {
        ClosePopUI();

        // With the function open but no common item row, nothing is shown and no tip appears. Only
        // the closed-function case reaches the fallback.
        if (CheckUseLogic(EFunctionOpenID.ID_Pet_Btn))
        {
            if (m_SelectItem.GetCommonItemTab != null)
            {
                // The row's UseParam is handed to ShowUI and read back in the callback as
                // vParam[0], cast to int for the jump event.
                UIManager.ShowUI(UIInfo.ShengLingJieUI,
                    delegate(bool bSync, object[] vParam)
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_JumpZuoJiShouHun,
                            (int)vParam[0]);
                    }, m_SelectItem.GetCommonItemTab.UseParam);
            }
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    public void BloodLevelUpBtnOnClick(GameObject vObj)
    {
        ClosePopUI();

        if (CheckUseLogic(EFunctionOpenID.ID_Blood_Btn))
        {
            // The static OpenBloodFenJie flag is set before ShowUI, so it is already true when the
            // panel is shown.
            BloodLevelUpPanel.OpenBloodFenJie = true;
            UIManager.ShowUI(UIInfo.BloodLevelUpPanel);
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    public void BloodMixBtnOnClick( GameObject vObj)
    {
        ClosePopUI();

        if (CheckUseLogic(EFunctionOpenID.ID_DestinyBloodBtn))
        {
            // With the function open but no common item row, no UI is shown and no tip appears.
            // Both DestinyUI.jumpId and the cached UseParam are set before DestinyUI is shown.
            Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
            if (item != null)
            {
                DestinyUI.jumpId = 2;
                UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, item.UseParam);
                UIManager.ShowUI(UIInfo.DestinyUI);
            }
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    private void ZuoJiJiNengBtnOnClick(GameObject vObj)
    {

        // A closed function returns before ClosePopUI, so the popup stays open, unlike the
        // CheckUseLogic handlers above.
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();

        // The row is read after ClosePopUI, so a missing row leaves the popup closed with nothing
        // opened. The callback fires the jump event with the row's UseParam, captured at click
        // time.
        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (item == null)
        {
            return;
        }

        UIManager.ShowUI(UIInfo.ShengLingJieUI,
            delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_JumpZuoJiJiNeng, item.UseParam);
            });
    }

    private void FittingPetBtnOnClick(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();

        // The row is fetched only as a presence check; its fields are not used. The callback fires
        // the diamond-tab event with 4.
        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (item == null)
        {
            return;
        }
        
        UIManager.ShowUI(UIInfo.ShiZhuangUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 4);
        });
    }

    private void CopySceneBtnOnClick_NoActivity(GameObject vObj)
    {
        if (m_CommonData != null)
        {
            if (false == CheckFunctionOpen())
            {
                return;
            }

            int nCopySceneLimitId = m_CommonData.UseParamList[0];
            Tab_CopySceneLimit copySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(nCopySceneLimitId);
            if (copySceneLimit == null)
                return;
        }
    }

    /// <summary>
    /// Validates a copy scene entry and routes it to the matching enter panel. UseParamList[0] is
    /// the Tab_CopySceneLimit id, and its ActivityID leads to the Tab_ActivityBase row. Every
    /// return inside the null check skips the final ClosePopUI, while a null m_CommonData only
    /// closes the popup.
    /// </summary>
    private void CopySceneBtnOnClick(GameObject vObg)
    {
        if (m_CommonData != null)
        {
            if (false == CheckFunctionOpen())
            {
                return;
            }

            int nCopySceneLimitId = m_CommonData.UseParamList[0];
            Tab_CopySceneLimit copySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(nCopySceneLimitId);
            if (copySceneLimit == null)
                return;

            Tab_ActivityBase vActivityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(copySceneLimit.ActivityID);
            if (vActivityData == null)
                return;
            switch (vActivityData.JoinLimitType)
            {
                // Type 0 compares the player's level with JoinLimit and shows tip 14700 with the
                // formatted level. For example, level 39 against a limit of 40 shows the tip and
                // returns.
                case 0:
                    {
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < vActivityData.JoinLimit)
                        {
                            MessageTipManager.ShowTips(14700,
                                Utils.GetLvlString(vActivityData.JoinLimit));
                            return;
                        }
                    }
                    break;
                // Type 2 compares the last decimal digit of ChangeJobId with JoinLimit.
                // ChangeJobId 23 gives 23 % 10 = 3, so a limit of 4 returns silently with no tip.
                // Any other type skips the entry check.
                case 2:
                    {
                        if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 < vActivityData.JoinLimit)
                        {
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Each listed limit id opens the activity description and, in its callback, fires the
            // enter-panel event with its own ECopySceneEnterType and the activity row. Ids not
            // listed open nothing but still reach ClosePopUI.
            switch (nCopySceneLimitId)
            {
                case 702:
                    {
                        UIManager.ShowUI(UIInfo.ActivityDescription, delegate(bool bSync, object[] vParams)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, vActivityData);
                        });
                    }
                    break;
                case 703:
                    {
                        UIManager.ShowUI(UIInfo.ActivityDescription, delegate(bool bSync, object[] vParams)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_TaiGuJiTanXu, vActivityData);
                        });
                    }
                    break;
                case 300:
                    {
                        // For limit id 300, activity 44 is first checked in FuLiDaTing. If it is
                        // active, the calendar opens with jump value 56 instead of the description
                        // panel.
                        if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(44))
                        {
                            UIManager.ShowUI(UIInfo.ActivityCalenderPanel, delegate(bool bSync, object[] vParam)
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                            });
                        }
                        else
                        {
                            UIManager.ShowUI(UIInfo.ActivityDescription, delegate(bool bSync, object[] vParams)
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_LiTianHuanJing, vActivityData);
                            });
                        }
                    }
                    break;
                case 301:
                    {
                        UIManager.ShowUI(UIInfo.ActivityDescription, delegate(bool bSync, object[] vParams)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_HuanTianShenDian, vActivityData);
                        });
                    }
                    break;
                case 959:
                    {
                        UIManager.ShowUI(UIInfo.ActivityDescription, delegate(bool bSync, object[] vParams)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_GuDiMiJing, vActivityData);
                        });
                    }
                    break;
                case 940:
                    {
                        UIManager.ShowUI(UIInfo.ActivityDescription, delegate(bool bSync, object[] vParams)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_TongTianMiShi, vActivityData);
                        });
                    }
                    break;
                case 1201:
                    {
                        UIManager.ShowUI(UIInfo.ActivityDescription, delegate(bool bSync, object[] vParams)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_MoneyCopyScene, vActivityData);
                        });
                    }
                    break;
                case 1210:
                    {
                        UIManager.ShowUI(UIInfo.ActivityDescription, delegate(bool bSync, object[] vParams)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_ShenWangYouLeChang, vActivityData);
                        });
                    }
                    break;
                default:
                    break;
            }
        }

        ClosePopUI();
    }

    private void CoinSceneBtnOnClick(GameObject vObj)
    {
        // The other-world check, the missing row and the level check all return before any UI is
        // closed.
        if (Utils.IsInOtherWorld())
            return;

        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (null == item)
        {
            return;
        }

        // The level is compared with the row's MinLevelRequire: a level 29 player with a
        // requirement of 30 gets tip 11618. On success, all tip UIs are closed rather than just
        // this popup.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < item.MinLevelRequire)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }

        UIManager.CloseAllTipUI();
        UIManager.ShowUI(UIInfo.UseQuickShowPanel);
    }

    private void XiLianSCBtnOnClick(GameObject vObj)
    {
        // Same gating as the coin scene handler, but it opens the quick enchance panel instead.
        if (Utils.IsInOtherWorld())
            return;

        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (null == item)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < item.MinLevelRequire)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }

        UIManager.CloseAllTipUI();
        UIManager.ShowUI(UIInfo.UseQuickEnchance);
    }

    private void SellBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        // When the bag popup exists, the selected item is stored on its UIBagCtrl. A
        // CG_Level2PwdShow of type 5 carrying the item's guid is then sent; no sell call is made
        // in this method.
        GameObject go = UIManager.GetUIByUIInfo(UIInfo.PopBagUI);
        if (go != null) this.CheckAndAddComp<UIBagCtrl>(go, true, null).m_curSelectCitemForLevel2PwdUnLock = m_SelectItem;
        CG_Level2PwdShow msg = new CG_Level2PwdShow();
        msg.type = 5;
        msg.itemList.Add(m_SelectItem.ItemGuid);
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Sells through the main player and returns quietly if there is none. GetCommonItemTab must be
    /// non-null here.
    /// </summary>
    private void PerSell()
    {
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (null == mainPlayer)
            return;

        // Items with a MaxStackSize above 1 open the batch popup, with SellItem as its action, so
        // the count is chosen there. A stack size of 1 sells one unit at once.
        if (m_SelectItem.GetCommonItemTab.MaxStackSize > 1)
        {
            PopBatchUsed.OpenPopBatchUsedUI(m_SelectItem, mainPlayer.SellItem, PopBatchUsed.BatchTipType.Sell);
            return;
        }

        mainPlayer.SellItem(m_SelectItem, 1);
    }

    private void SplitBtnOnClick(GameObject vObj)
    {
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (null == mainPlayer)
            return;

        // Free backpack space is checked before ClosePopUI, so with a full bag tip 11659 appears
        // and the popup stays open.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(11659);
            return;
        }
        
        ClosePopUI();

        // The split count is picked in the batch popup, which is given SplitItem. Sound 22003 is
        // played right after the popup is opened.
        PopBatchUsed.OpenPopBatchUsedUI(m_SelectItem, mainPlayer.SplitItem, PopBatchUsed.BatchTipType.Split);
        
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    private void ItemQiLingBtnOnClick(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();

        // Value 3 is cached for ShiZhuangNewUI before it is shown, in both branches.
        UIManager.AddCacheUIInfoToUI(UIInfo.ShiZhuangNewUI, 3);

        // Item 103200101 gets an empty callback. Any other item fires the set event with its own
        // item id, read from m_SelectItem when the callback runs.
        if (m_SelectItem.ItemId == 103200101)
        {
            UIManager.ShowUI(UIInfo.ShiZhuangNewUI, delegate(bool bSync, object[] vParam) { });
        }
        else
        {
            UIManager.ShowUI(UIInfo.ShiZhuangNewUI, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UseBtnOpt_QiLingItem_Set0, m_SelectItem.ItemId);
            });
        }
    }

    private void ItemShiZhuangBtnOnClick(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();

        // The FashionShow bit is checked after ClosePopUI, so when the bit is cleared, tip 2003072
        // shows with the popup already closed. The fitting UI is opened with -1, and the dye event
        // fires from its callback.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
            (int)EFunctionOpenID.ID_FashionShow))
        {
            MessageTipManager.ShowTips(2003072);
            return;
        }

        FittingManager.Instance.ShowFittingUI(-1, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_GotoShiZhuangRanSe);
            });
    }

    private void OpenShiZhuangBtnOnClick(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
            (int)EFunctionOpenID.ID_FashionShow))
        {
            MessageTipManager.ShowTips(2003072);
            return;
        }

        // Scans all of Tab_FittingBase for the first row whose ItemID matches the selected item.
        // fittingId stays -1 when there is no selection or no match.
        int fittingId = -1;
        if (m_SelectItem != null)
        {
            var fittingDatas = DataInstance<Tab_FittingBase>.Instance.ListData;
            for (int i = 0; i < fittingDatas.Count; i++)
            {
                var fitting = fittingDatas[i];
                if (fitting.ItemID == m_SelectItem.ItemId)
                {
                    fittingId = fitting.Id;
                    break;
                }
            }
        }

        FittingManager.Instance.ShowFittingUI(-1, delegate(bool bSync, object[] vParam)
            {
                // Only a positive id is written to JumpFittingID, and it is written before the
                // open event fires. With -1, the fitting UI opens without a jump.
                if (fittingId > 0)
                {
                    GameManager.gameManager.PlayerDataPool.AvatarData.JumpFittingID = fittingId;
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenFittingUI);
                }
            });
    }

    public bool IsOpenFestical()
    {
        bool bOk = true;

        return bOk;
    }

    public void ZhuHunBtnOnClick(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        // Value 6 is cached for ShiZhuangNewUI before it is shown.
        UIManager.AddCacheUIInfoToUI(UIInfo.ShiZhuangNewUI, 6);
        UIManager.ShowUI(UIInfo.ShiZhuangNewUI);
    }

    public void ItemZongZiBtnOnClick(GameObject vObj)
    {
        if(false == CheckFunctionOpen())
        {
            return;
        }

        // In the other world the popup is closed before returning, whereas a closed function
        // returns and leaves it open.
        if (Utils.IsInOtherWorld())
        {
            ClosePopUI();
            return;
        }

        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // The shop window is half-open: now equal to FestivalShopStart is inside, while now equal
        // to FestivalShopEnd is outside and gets tip 37017. ClosePopUI runs in both outcomes.
        if (now >= serverCfg.FestivalShopStart && now < serverCfg.FestivalShopEnd)
        {
            UIManager.ShowUI(UIInfo.MallPanel, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenShop);
            });
        }
        else
        {
            //判断活动时间，不在活动时间提示
            MessageTipManager.ShowTips(37017);
        }

        ClosePopUI();
    }

    public void ItemRandShopItemBtnOnClick(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        if (Utils.IsInOtherWorld())
        {
            ClosePopUI();
            return;
        }

        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // Same half-open window as the festival shop, using the FesRandomShop start and end times.
        // The callback fires the switch event.
        if (now >= serverCfg.FesRandomShopStartTime && now < serverCfg.FesRandomShopEndTime)
        {
            UIManager.ShowUI(UIInfo.MallPanel, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchKuangHuan);
            });
        }
        else
        {
            //判断活动时间，不在活动时间提示
            MessageTipManager.ShowTips(37017);
        }

        ClosePopUI();
    }

    public void LuckyRollBtnOnClick1(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        // Here the other-world check returns without closing the popup.
        if (Utils.IsInOtherWorld())
            return;

        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // The lucky roll window is half-open, so the exact end time already counts as outside.
        if (now >= serverCfg.LuckyRollStartTime && now < serverCfg.LuckyRollEndTime)
        {
            UIManager.ShowUI(UIInfo.LuckyRollPop);
        }
        else
        {
            //判断活动时间，不在活动时间提示
            MessageTipManager.ShowTips(37017);
        }

        ClosePopUI();
    }

    public void BaoYuBtnOnClick(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        if (Utils.IsInOtherWorld())
            return;

        // ShowUI is called before ClosePopUI here, unlike most handlers. The callback fires the
        // diamond-tab event with 2.
        UIManager.ShowUI(UIInfo.ShiZhuangNewUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 2);
        });

        ClosePopUI();
    }

    public void LuckyRollBtnOnClick2(GameObject vObj)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        if (Utils.IsInOtherWorld())
            return;

        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // Value 101 is cached for MallPanel before the time check, so it is stored whether or not
        // the lucky roll popup opens.
        UIManager.AddCacheUIInfoToUI(UIInfo.MallPanel, 101);
        if (now >= serverCfg.LuckyRollStartTime && now < serverCfg.LuckyRollEndTime)
        {
            UIManager.ShowUI(UIInfo.LuckyRollPop);
        }
        else
        {
            //判断活动时间，不在活动时间提示
            MessageTipManager.ShowTips(37017);
        }

        ClosePopUI();
    }

    public bool IsOpenCollect()
    {
        // CollectActivityEnd is turned into a DateTime as a tick count, and zero or negative means
        // no collect activity. Unlike the shop windows, the end is inclusive, so now equal to
        // endTime still returns true.
        long vCollectEnd = GameManager.gameManager.PlayerDataPool.CollectActivityEnd;
        if (vCollectEnd > 0)
        {
            DateTime endTime = new DateTime(vCollectEnd);
            DateTime now = ServerTimeHelper.GetCurDateTime();
            if (now <= endTime)
            {
                return true;
            }
        }

        return false;
    }

    private void ItemCollectBtnOnClick(GameObject vObj)
    {
        // Tip 37017 is shown when the collect activity is not open. The popup closes in both
        // branches.
        if (IsOpenCollect() == false)
        {
            MessageTipManager.ShowTips(37017);
        }
        else
        {
            UIManager.ShowUI(UIInfo.KaiFuJiZi, delegate(bool bSync, object[] vParams)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowKaiFuJizi);
            });
        }

        ClosePopUI();
    }

    private void ItemFriendBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        // The friends list is shown right after the sync request is sent, without waiting for
        // anything in between.
        CG_SyncFriends msg = new CG_SyncFriends();
        NetworkSystem.Instance.SendMessage(msg);
        UIManager.ShowUI(UIInfo.FriendsList);
    }

    private void ItemZhuanJingResetBtnOnClick(GameObject go)
    {
        // A closed function shows no tip here; only ClosePopUI runs. RolePanel gets parameter 2
        // and the reset callback below.
        if (CheckUseLogic(EFunctionOpenID.ID_NewStarSoul))
        {
            UIManager.ShowUI(UIInfo.RolePanel, OnItemZhuanJingResetClick, 2);
        }

        ClosePopUI();
    }

    private void OnItemZhuanJingResetClick(bool bSuccess, object[] param)
    {
        // The click event carries param[0] cast to int, so that slot must hold a boxed int. The
        // reset event is fired after it.
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemZhuanJingClick, (int)param[0]);
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemZhuanJingResetClick);
    }

    private void ItemZhuanJingBtnOnClick(GameObject go)
    {
        if (CheckUseLogic(EFunctionOpenID.ID_NewStarSoul))
        {
            // The set panel is shown right after the RolePanel call, not from its callback. A
            // closed function again shows no tip.
            UIManager.ShowUI(UIInfo.RolePanel, OnItemZhuanJingClick, 2);
            UIManager.ShowUI(UIInfo.RoleZhuanJinSetPanel);
        }

        ClosePopUI();
    }

    private void OnItemZhuanJingClick(bool bSuccess, object[] param)
    {
        // param[0] must hold a boxed int for this cast. Only the click event fires, without the
        // reset event.
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemZhuanJingClick, (int)param[0]);
    }
    
    private void KneadFaceBtnOnClick(GameObject go)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        
        //打开捏脸UI
        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_LoginScene = false;
        // m_LoginScene is cleared before CreateHeadUI is shown, and the knead event fires from its
        // callback.
        UIManager.ShowUI(UIInfo.CreateHeadUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_KneadFaceItem);
        });
    }

    public void QiLingQHBtnOnClick(GameObject go)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        // This handler and the six below take the same steps: the function-open check, ClosePopUI,
        // then ShengLingJieUI with the integral event in its callback. They differ only in the
        // value sent: 102, 202, 302, 10302, 20302, 30302 and 40302.
        UIManager.ShowUI(UIInfo.ShengLingJieUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, 102);
        });
    }
    
    public void SanShengQHBtnOnClick(GameObject go)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIInfo.ShengLingJieUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, 202);
        });
    }
    
    public void ShengLingJieBtnOnClick_0(GameObject go)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIInfo.ShengLingJieUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, 302);
        });
    }
    
    public void ShengLingJieBtnOnClick_1(GameObject go)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIInfo.ShengLingJieUI, delegate(bool bSync, object[] vParam)
        {
            // The values for _1 to _4 step up from 302 by 10000 each: 10302, 20302, 30302, 40302.
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, 10302);
        });
    }
    
    public void ShengLingJieBtnOnClick_2(GameObject go)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIInfo.ShengLingJieUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, 20302);
        });
    }
    
    public void ShengLingJieBtnOnClick_3(GameObject go)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIInfo.ShengLingJieUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, 30302);
        });
    }
    
    public void ShengLingJieBtnOnClick_4(GameObject go)
    {
        if (false == CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIInfo.ShengLingJieUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, 40302);
        });
    }
}
