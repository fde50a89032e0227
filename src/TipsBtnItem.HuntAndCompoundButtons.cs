/*
 * Item tips-popup button handlers: each reacts to one button by checking access, then closing the
 * popup and routing the player to another panel or sending a request to the server. Most handlers
 * gate on CheckFunctionOpen or a FunctionOpen bit flag, and some also check player level, a server
 * time window or Utils.IsInOtherWorld. Target panels get their context in one of three ways: a
 * cached tab index (AddCacheUIInfoToUI before ShowUI, or AddCacheUIInfo inside the show callback),
 * a value written into PlayerDataPool, or a CEventManager event fired from the ShowUI callback
 * once the panel exists. The handlers read m_SelectItem and m_CommonData, shared state of this
 * partial class, and assume it was set before the popup's buttons were shown.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;
using System;

public partial class TipsBtnItem : ComponentBase
{

    /// <summary>
    /// Looks up the Tab_BagTreasure row for the selected item and branches on its BagType. Types 1,
    /// 3 and 101 go straight to the server as CG_BagTreasure_Ask; types 2 and 4 open a choice or
    /// purchase panel. A missing row returns silently, with the popup left open.
    /// </summary>
    void GiftsOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        var giftData = DataInstance<Tab_BagTreasure>.Instance.GetDataById(m_SelectItem.ItemId);
        if (giftData == null)
        {
            return;
        }
        // The comparison is strict, so a player exactly at the required level passes: requirement
        // 50 and level 50 goes on, level 49 gets tip 11618.
        if(m_SelectItem.GetCommonItemTab.MinLevelRequire > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }

        // Tips are closed before the switch, so a BagType not listed below still closes the popup
        // but opens nothing.
        UIManager.CloseAllTipUI();
        CG_BagTreasure_Ask vNet;
        switch (giftData.BagType)
        {
            case 1:
            case 3:
            case 101:
                vNet = new CG_BagTreasure_Ask();
                vNet.ItemId = m_SelectItem.ItemId;
                NetworkSystem.Instance.SendMessage(vNet);
                break;
            //自选礼包
            case 2:
                // The panel is not given the item id as a parameter; InitSelectGiftPanel fires it
                // as an event once the panel is shown.
                UIManager.ShowUI(UIInfo.BuySelectGiftPanel, InitSelectGiftPanel);
                break;
            case 4:
                UIManager.ShowUI(UIInfo.BuyGiftPanel, InitBuyGiftPanel);
                break;
        }
    }

    /// <summary>
    /// Show callback for the buy-gift panel. It ignores both arguments and reads m_SelectItem when
    /// the callback runs.
    /// </summary>
    void InitBuyGiftPanel(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_InitBuyGiftPanel, m_SelectItem.ItemId);
    }

    void InitSelectGiftPanel(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_InitSelectGiftPanel, m_SelectItem.ItemId);
    }



    /// <summary>
    /// Needs m_CommonData.UseParamList to hold at least two entries: index 0 goes to
    /// CurGodEngineryId and also becomes the panel's open parameter, and index 1 goes to
    /// CurGodEngineryItemQuality.
    /// </summary>
    void ShenBingBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.CurGodEngineryId = m_CommonData.UseParamList[0];
        GameManager.gameManager.PlayerDataPool.CurGodEngineryItemQuality = m_CommonData.UseParamList[1];
        UIManager.ShowUI(UIInfo.ArtifactPanel, ArtifactUILogic.OnOpenUI, m_CommonData.UseParamList[0]);
        ClosePopUI();
    }

    /// <summary>
    /// Uses the overload of CheckFunctionOpen that takes an explicit function id (31 here).
    /// </summary>
    void QiangHuaBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen(31) == false)
        {
            return;
        }
        
        // Turns the item's guid into its equip-pack component index. The panel reads that index
        // from CurXiLianStrengthenEquip, so it must be stored before ShowUI.
        int pack_index = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_SelectItem.ItemGuid);
        GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip = pack_index;
        // The same sub-tab value (0) is both cached and passed to ShowUI, which is routed through
        // SelectTattooTag.
        UIManager.AddCacheUIInfoToUI(UIInfo.RefreTreasurePanel, 0);
        UIManager.ShowUI(UIInfo.RefreTreasurePanel, this.SelectTattooTag, 0); //紋繡-洗練-强化-強化-强化
        ClosePopUI();
    }

    /// <summary>
    /// Same flow as QiangHuaBtnOnClick, but with function id 27 and sub-tab 4.
    /// </summary>
    void XiLianBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen(27) == false)
        {
            return;
        }
        int pack_index = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_SelectItem.ItemGuid);
        GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip = pack_index;
        UIManager.AddCacheUIInfoToUI(UIInfo.RefreTreasurePanel, 4);
        UIManager.ShowUI(UIInfo.RefreTreasurePanel, this.SelectTattooTag, 4); //紋繡-洗練-强化-洗練-洗练
        ClosePopUI();
    }

    /// <summary>
    /// Unlike XiLianBtnOnClick, this handler does not write CurXiLianStrengthenEquip, so the panel
    /// sees whatever value was stored last.
    /// </summary>
    void ItemXiLianBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.AddCacheUIInfoToUI(UIInfo.RefreTreasurePanel, 4);
        UIManager.ShowUI(UIInfo.RefreTreasurePanel, this.SelectTattooTag, 4);
        ClosePopUI();
    }

    void XunBaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GetTreasurePanel);
        ClosePopUI();
    }

    /// <summary>
    /// Opens the treasure panel on sub-tab 1, but only once the EMD_CurTowerId mission value
    /// reaches 101. A value of 100 shows tip 1662125 instead. Tips close on both branches.
    /// </summary>
    void RuneXunbaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }

        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) >= 101)
        {
            // Inside the callback the cache index is pushed first and Event_SwitchPanel is fired
            // after it, so the already-open panel switches to the index just cached. Reversing the
            // two calls would switch using a stale index.
            UIManager.ShowUI(UIInfo.GetTreasurePanel, (bool bSync, object[] vParam) => {
                UIManager.AddCacheUIInfo(1); //寻宝-符箓-寻宝
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            MessageTipManager.ShowTips(1662125);
        }
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Same cache-then-switch pattern as RuneXunbaoBtnOnClick, without the tower gate, on sub-tab
    /// 2. The handlers down to ZhanHunXunBaoBtnOnClick differ only in the index they cache (3, 4,
    /// 7, 5, 6).
    /// </summary>
    void EquipXunBaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GetTreasurePanel, (bool bSync, object[] vParam) => {
            UIManager.AddCacheUIInfo(2); //寻宝-法器-寻宝
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    void ShenpuXunBaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GetTreasurePanel, (bool bSync, object[] vParam) => {
            UIManager.AddCacheUIInfo(3); //寻宝-神谱-寻宝
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    void ChaoFanXunBaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GetTreasurePanel, (bool bSync, object[] vParam) => {
            UIManager.AddCacheUIInfo(4); //寻宝-超凡-寻宝
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    void HuaShenXunBaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GetTreasurePanel, (bool bSync, object[] vParam) => {
            UIManager.AddCacheUIInfo(7); //寻宝-化神-寻宝
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    void LingBaoXunBaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GetTreasurePanel, (bool bSync, object[] vParam) => {
            UIManager.AddCacheUIInfo(5); //寻宝-灵宝-寻宝
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    void ZhanHunXunBaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.GetTreasurePanel, (bool bSync, object[] vParam) => {
            UIManager.AddCacheUIInfo(6); //寻宝-战魂-寻宝
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    /// <summary>
    /// Has no function-open gate. In the other world it returns without closing anything.
    /// </summary>
    void WishStarBtnOnClick(GameObject vObj)
    {
        var cfg = GameManager.gameManager.ServerCfg;
        var now = ServerTimeHelper.GetCurDateTime();
        if(Utils.IsInOtherWorld() == true)
        {
            return;
        }
        // The window is half-open: now equal to StarWishStartTime opens the panel, and now equal
        // to StarWishEndTime shows tip 30005014.
        if(now >= cfg.StarWishStartTime && now < cfg.StarWishEndTime)
        {
            UIManager.ShowUI(UIInfo.WishStarPanel);
            UIManager.CloseAllTipUI();
        }
        else
        {
            MessageTipManager.ShowTips(30005014);
        }      
    }

    void VipProbationOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.ProbationVipPanel);
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Carries no item data; whichever panel listens for Event_RuneShowLevelUpPanenl decides what
    /// to show.
    /// </summary>
    void ShowRuneLevelUpPanel(GameObject vObj)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_RuneShowLevelUpPanenl);
        UIManager.CloseAllTipUI();
    }

    void DemountRune(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CEventManager.Instance.FireEvent(EEventType.Event_RuneDemount);
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Tips close before the null checks, so the popup closes even when no request is sent. The
    /// server request identifies the rune only by the RuneType from Tab_RuneAttr, not by item id or
    /// guid.
    /// </summary>
    void DemountSpecialRune(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        UIManager.CloseAllTipUI();

        if (m_SelectItem == null)
        {
            return;
        }
        Tab_RuneAttr tab = DataInstance<Tab_RuneAttr>.Instance.GetDataById(m_SelectItem.ItemId);
        if(tab == null)
        {
            return;
        }
        var vNet = new CG_DemountSpecialRune_Ask();
        vNet.Type = tab.RuneType;
        NetworkSystem.Instance.SendMessage(vNet);
    }

    void ShowRuneJieUpPanel(GameObject vObj)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_RuneShowJieUpPanel);
        UIManager.CloseAllTipUI();
    }

    void ShowRuneEquip(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Sends the item's guid (long), not its table id, so the listener can single out this
        // exact instance.
        CEventManager.Instance.FireEvent<long>(EEventType.Event_RuneEquipOnDecompose, m_SelectItem.ItemGuid);
        UIManager.CloseAllTipUI();
    }

    void XunZhangBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        // The callback is empty; the medal panel opens with no extra context.
        UIManager.ShowUI(UIInfo.MedalPanel, (bool bSyncc, object[] vParams) =>
        {
        });
        ClosePopUI();
    }

    void XingHunLevelUpBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.XingHunLevelUpPanel, (bool bSyncc, object[] vParams) =>
        {
        });
        ClosePopUI();
    }

    /// <summary>
    /// The bag panel is closed before the flower UI opens. Inside the callback, CheckAndAddComp
    /// makes sure the FlowerMainUI component exists on the shown object, and then OnFlowerUI
    /// receives the item id as its third argument.
    /// </summary>
    void FlowerBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(UIInfo.BagPanel);
        UIManager.ShowUI(UIInfo.FlowerMainUI, (bool bSync, object[] vParam) => {
            var flower_main_ui = UIManager.GetUIByUIInfo(UIInfo.FlowerMainUI);
            FlowerMainUI flower_tmp = CheckAndAddComp<FlowerMainUI>(flower_main_ui);
            flower_tmp.OnFlowerUI(null, 0, m_SelectItem.ItemId);
        });
    }

    void BlessingBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.BlessingListPanel, (bool bSync, object[] vParam) =>
        {
        });
    }

    /// <summary>
    /// The popup is closed before the lookup, so an item with no matching compound row ends with
    /// the popup closed and no panel opened.
    /// </summary>
    void PeiShiUsedBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        Tab_PeiShiCompoundBase tab = null;
        var temp_list = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;
        // Linear scan that takes the first Tab_PeiShiCompoundBase row whose LimitValue equals the
        // item id; any later duplicates are ignored.
        for( int i = 0; i < temp_list.Count; i++ )
        {
            if(temp_list[i].LimitValue == m_SelectItem.ItemId)
            {
                tab = temp_list[i];
                break;
            }
        }
        if (tab == null)
        {
            return;
        }
        // Integer division keeps only the hundreds and above: Type 305 gives 3, which is then cast
        // to EPeiShiType. eType is captured by the callback below.
        EPeiShiType eType = (EPeiShiType)(tab.Type/ 100);
        UIManager.ShowUI(UIInfo.FittingCompoundV2Panel, (bool bSync, object[] vParam) => {
            CEventManager.Instance.FireEvent<EPeiShiType>(EEventType.Event_InitPeiShiPanel, eType);
        });
    }


    /// <summary>
    /// Gated by the FID_PeiShiCompound bit flag rather than CheckFunctionOpen. When the feature is
    /// locked, the tip id comes from that function's Tab_FunctionBase row; with no row, nothing is
    /// shown. The popup closes on every path.
    /// </summary>
    void QiPaoFenJieBtnOnClick(GameObject vObj)
    {
        if(!GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionID.FID_PeiShiCompound))
        {
            var data = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionID.FID_PeiShiCompound);
            if (data != null)
            {
                MessageTipManager.ShowTips(data.LockedTipsID);
            }            
        }
        else
        {
            Singleton<FittingManager>.Instance.ShowFittingDecomposePanel();
        }

        ClosePopUI();
    }

    void TouXiangKuangBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // CurrentItemId is set inside the callback, after the panel exists, and the cached index
        // 11 is pushed afterwards.
        UIManager.ShowUI(UIInfo.VipMainPanel, (bool bSync, object[] vParam) => {
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_SelectItem.ItemId;
            UIManager.AddCacheUIInfo(11); //头像框界面
        });

    }

    /// <summary>
    /// Identical in effect to TouXiangKuangBtnOnClick: same panel, same CurrentItemId write, same
    /// cached index 11.
    /// </summary>
    void DuiHuaPaoBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.VipMainPanel, (bool bSync, object[] vParam) => {
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_SelectItem.ItemId;
            UIManager.AddCacheUIInfo(11); //头像框界面
        });
    }

    void GoldPetEquipHeChengBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // Tab 5 is cached before ShowUI. The callback then fires Event_SelectSecondCompoundType
        // with 5 and 5002 to pick the second-level entry.
        UIManager.AddCacheUIInfoToUI(UIInfo.VipMainPanel, 5); //钻石菜单主界面 法宝淬体
        UIManager.ShowUI(UIInfo.VipMainPanel, (bool bSync, object[] vParam) => {
            CEventManager.Instance.FireEvent<int,int>(EEventType.Event_SelectSecondCompoundType, 5, 5002);
        });

    }

    /// <summary>
    /// No function-open gate. If the bag panel is open, the selected item is stored on its
    /// UIBagCtrl (the component is added if missing) before the server is sent CG_Level2PwdShow
    /// with type 2. If the bag is closed, only the request goes out.
    /// </summary>
    void EquipSplitBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        var targetUI = UIManager.GetUIByUIInfo(UIInfo.BagPanel);
        if(targetUI != null)
        {
            UIBagCtrl frame= CheckAndAddComp<UIBagCtrl>(targetUI);
            frame.m_curSelectCitemForLevel2PwdUnLock = m_SelectItem;
        }

        CG_Level2PwdShow ask = new CG_Level2PwdShow();
        ask.type = 2;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Gates on function open and on the item's MinLevelRequire. A player exactly at the required
    /// level passes, while one level below gets tip 11618.
    /// </summary>
    void EquipShenZhuangHeChengBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        var tmp_common_data = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (tmp_common_data == null)
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < tmp_common_data.MinLevelRequire)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }
        ClosePopUI();
        // tmp_common_data is captured, so the callback uses the row looked up at click time.
        UIManager.ShowUI(UIInfo.VipMainPanel, (bool bSync, object[] vParam) => {
            // Defaults to -1 when ClientConfig row 40002 is missing, so the special-case branch
            // then needs an item id of -1 to match.
            int eEquipCompoundTab = -1; //装备合成页签
            var tmpData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(40002);
            if(tmpData != null)
            {
                eEquipCompoundTab = tmpData.Param;
            }

            if(tmp_common_data.Id == eEquipCompoundTab)
            {
                // The jump parameter is the MenPai value times 1000: MenPai 3 gives 3000.
                RoleShenZhuangHeChengPanel.EquipJumpParam = GameManager.gameManager.PlayerDataPool.AttrData.MenPai*1000;
            }
            else if (tmp_common_data.UseParamSec > 0)
                GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = tmp_common_data.UseParamSec;

            // Active tab 9 is fired last, after the optional EquipJumpParam or CurrentItemId
            // write, so the tab can read either value.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 9);
        });
    }

    /// <summary>
    /// Same flow as EquipShenZhuangHeChengBtnOnClick, but the special item id is fixed at
    /// 103000501, the jump value goes to EquipCompoundPanel, and tab 3 is selected.
    /// </summary>
    void EquipHeChengBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        var tmp_common_data = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (tmp_common_data == null)
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < tmp_common_data.MinLevelRequire)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.VipMainPanel, (bool bSync, object[] vParam) => {

            if(tmp_common_data.Id == 103000501)
            {
                EquipCompoundPanel.EquipJumpParam = GameManager.gameManager.PlayerDataPool.AttrData.MenPai*1000;
            }
            else if (tmp_common_data.UseParamSec > 0)
                GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = tmp_common_data.UseParamSec;

            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 3);
        });
    }


    void HeChengBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.VipMainPanel, OnShowDiamondCompoundUI);
    }

    /// <summary>
    /// Show callback for HeChengBtnOnClick. CurrentItemId must be written before the tab event
    /// fires, so the compound tab can read the item.
    /// </summary>
    void OnShowDiamondCompoundUI(bool bSucc, object[] param)
    {
        GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_SelectItem.ItemId;

        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 1); //跳转到二级边的1  即 钻石合成
    }

    /// <summary>
    /// Gated by the FID_DefenseEquipCompound bit flag, with its own tip 1648. It selects tab 2
    /// after setting CurrentItemId.
    /// </summary>
    void BaoSheHeChengBtnOnClick(GameObject vObj)
    {
        if(!GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionID.FID_DefenseEquipCompound))
        {
            MessageTipManager.ShowTips(1648);
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.VipMainPanel, (bool bSync, object[] vPavam) => {
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_SelectItem.ItemId;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 2);
        });
    }

    void XiangQianBtnOnClick(GameObject vObj)
    {        
        // The sound plays before the gate, so it is heard even when the feature is locked.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionID.FID_DefenseEquipCompound))
        {
            MessageTipManager.ShowTips(1644);
            return;
        }
        ClosePopUI();
        // The KingActivityOpen flag chooses between two inlay destinations: panel 625 with sub-tab
        // 0 and a tab-select event, or the RefreTreasurePanel flow with sub-tab 1.
        if (GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionID.KingActivityOpen))
        {
            // This check runs after ClosePopUI, so in the other world the popup closes and nothing
            // opens.
            if (Utils.IsInOtherWorld() == true)
            {
                return;
            }
            UIManager.AddCacheUIInfoToUI(625, 0); //万兽谱 镶嵌界面
            UIManager.ShowUI(625, (bool bSucc, object[] param) => {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 0); //选中 宝石页签
            });//万兽谱火爆改版										 
            return;//万兽谱火爆改版
        }
        else//万兽谱火爆改版
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.RefreTreasurePanel, 1); //紋繡-洗練-强化-鑲嵌-鑲嵌
            // OnOpenQian passes the whole CItem through Event_InlayEquip, not just its id.
            UIManager.ShowUI(UIInfo.RefreTreasurePanel, this.OnOpenQian);
        }
    }

    void OnOpenQian(bool bSync, object[] vParam)
    {
        CEventManager.Instance.FireEvent<CItem>(EEventType.Event_InlayEquip, m_SelectItem);
    }

    /// <summary>
    /// Same routing as XiangQianBtnOnClick, without the sound effect.
    /// </summary>
    void ItemXiangQianBtnOnClick(GameObject vObj)
    {
        if (!GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionID.FID_DefenseEquipCompound))
        {
            MessageTipManager.ShowTips(1644);
            return;
        }
        ClosePopUI();
        if (GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionID.KingActivityOpen))
        {
            if (Utils.IsInOtherWorld() == true)
            {
                return;
            }
            UIManager.AddCacheUIInfoToUI(625, 0); //万兽谱 镶嵌界面
            UIManager.ShowUI(625, (bool bSucc, object[] param) => {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 0); //选中 宝石页签
            });//万兽谱火爆改版										 
            return;//万兽谱火爆改版
        }
        else//万兽谱火爆改版
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.RefreTreasurePanel, 1); //紋繡-洗練-强化-鑲嵌-鑲嵌
            UIManager.ShowUI(UIInfo.RefreTreasurePanel, this.OnOpenQian);
        }
    }

    /// <summary>
    /// Linear scan of Tab_WingTransmog that returns the ID of the first row whose UnLockItemId
    /// matches. It returns -1 when nothing matches.
    /// </summary>
    int GetUnLockWingIdByItemId(int nItemId)
    {
        List<Tab_WingTransmog> ListWingTable = DataInstance<Tab_WingTransmog>.Instance.ListData;
        for (int i = 0; i < ListWingTable.Count; i++)
        {
            if (ListWingTable[i].UnLockItemId == nItemId)
            {
                return ListWingTable[i].ID;
            }

        }
        return -1;
    }

    void ItemHuanYiBtnOnClick(GameObject vObj)
    {
        if (!GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionID.FID_WingTransmog))
        {
            MessageTipManager.ShowTips(1432);
            return;
        }
        ClosePopUI();
        // 根据 wing_item_id 找到 wing_id
        int nWingId = GetUnLockWingIdByItemId(m_SelectItem.ItemId);
        // The mount panel is cached to open on its EMT_Wing tab; the wing to highlight is set once
        // the panel is shown.
        UIManager.AddCacheUIInfoToUI(UIInfo.MountPanel, (int)EMountType.EMT_Wing);
        UIManager.ShowUI(UIInfo.MountPanel, (bool bSync, object[] vParams) =>
        {
            //显示当前羽翼
            GameManager.gameManager.PlayerDataPool.WingData.SelectedWingId = nWingId;
        });
    }

    void BenYuanHeChengBtnOnClick(GameObject vObj)
    {
    }

    void BenYuanStepUpBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.ActivateOriginPowerPanel);
    }

    /// <summary>
    /// If the bag panel is not open, it is opened first, and the cache index plus the compound
    /// panel are applied in its callback without firing Event_SwitchPanel. If the bag is already
    /// open, the index is cached, the switch event is fired, and the compound panel is shown on
    /// top.
    /// </summary>
    void LingBaoItemDecompose(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        if (UIManager.GetUIByUIInfo(UIInfo.BagPanel) == null)
        {
            UIManager.ShowUI(UIInfo.BagPanel, (bool bSync, object[] vParam) => {
                UIManager.AddCacheUIInfo(5); //法宝-灵宝
                UIManager.ShowUI(UIInfo.LingBaoCompoundPanel);
            });
            return;
        }
        UIManager.AddCacheUIInfo(5); //法宝-灵宝
        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        UIManager.ShowUI(UIInfo.LingBaoCompoundPanel);
    }

    void LingBaoItemSelect(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // ItemSelectId is stored before branching, so both the fresh-open path and the switch path
        // see the selected item.
        GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId = m_SelectItem.ItemId;
        if (UIManager.GetUIByUIInfo(UIInfo.BagPanel) == null)
        {
            UIManager.ShowUI(UIInfo.BagPanel, (bool bSync, object[] vParam) => {
                UIManager.AddCacheUIInfo(5); //法宝-灵宝
            });
            return;
        }
        UIManager.AddCacheUIInfo(5); //法宝-灵宝
        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
    }

    /// <summary>
    /// Same branching as LingBaoItemSelect on sub-tab 5, but no item id is stored.
    /// </summary>
    void LingBaoQiLingItemSelect(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        if (UIManager.GetUIByUIInfo(UIInfo.BagPanel) == null)
        {
            UIManager.ShowUI(UIInfo.BagPanel, (bool bSync, object[] vParam) => {
                UIManager.AddCacheUIInfo(5); //法宝-灵宝
            });
            return;
        }
        UIManager.AddCacheUIInfo(5); //法宝-灵宝
        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
    }

    /// <summary>
    /// Same branching, using sub-tab 6.
    /// </summary>
    void CollectUnlockItemSelect(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        if (UIManager.GetUIByUIInfo(UIInfo.BagPanel) == null)
        {
            UIManager.ShowUI(UIInfo.BagPanel, (bool bSync, object[] vParam) => {
                UIManager.AddCacheUIInfo(6); //法宝-法宝
            });
            return; 
        }
        UIManager.AddCacheUIInfo(6); //法宝-法宝
        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
    }


    void ShenWangDianItemSelect(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        var data = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if(data == null)
        {
            return;
        }
        var itemButton = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if(itemButton == null)
        {
            return;
        }
        // Requires the button row's UseParamList to have at least two entries. A negative value at
        // index 1 opens the panel generically; otherwise the item's UseParam, UseParamSec and that
        // value are sent in this order.
        int typeIndex = itemButton.UseParamList[1];
        if (typeIndex < 0)
        {
            UIManager.ShowUI(UIInfo.GodWealthPanel, (bool bSync, object[] vParam) => {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenShenWangUIByOuter);
            });
            return;
        }

        var tempParams = new System.Collections.Generic.List<int>();
        tempParams.Add(data.UseParam);
        tempParams.Add(data.UseParamSec);
        tempParams.Add(typeIndex);

        // tempParams is built before ShowUI and captured, so the listener receives a fixed
        // three-element list.
        UIManager.ShowUI(UIInfo.GodWealthPanel, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<List<int>>(EEventType.Event_ShowShenWangUIByOuter, tempParams);
        });
    }

    void RealmPracticeItemSelect(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // ItemSelectId is stored before sub-tab 2 of the main menu is cached and shown, so the
        // target page can read it.
        GameManager.gameManager.PlayerDataPool.RealmData.ItemSelectId = m_SelectItem.ItemId;
        UIManager.AddCacheUIInfoToUI(UIInfo.MainMenuPanel, 2);
        UIManager.ShowUI(UIInfo.MainMenuPanel); //暂时应策划需求要求 直接返回出栈
    }

    void OnBtnAcTreasHuntItemUse(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        // In the other world the popup is closed before returning.
        if (Utils.IsInOtherWorld() == true)
        {
            ClosePopUI();
            return;
        }
        var now = ServerTimeHelper.GetCurDateTime();
        // Half-open time window [ActivityTreasureHuntStart, ActivityTreasureHuntEnd). Outside it,
        // tip 37017 is shown. The early returns for a missing table row skip the final ClosePopUI,
        // so the popup stays open in those cases.
        if (now >= GameManager.gameManager.ServerCfg.ActivityTreasureHuntStart && now < GameManager.gameManager.ServerCfg.ActivityTreasureHuntEnd)
        {
            var data = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
            if (data == null)
            {
                return;
            }
            var itemButton = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
            if (itemButton == null)
            {
                return;
            }
            int fbIndex = itemButton.UseParamList[0];
            // Only the last two digits of the button parameter select the hunt: fbIndex 203 looks
            // up hunt slot 3. The full value 203 is what gets cached for GreatFateMainPanel below.
            int nowHuntId = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(fbIndex % 100);
            // A negative progress value blocks entry and shows tip 2120039 with the hunt's
            // EnterName. Zero or more opens the panel.
            if (GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntPro(nowHuntId) < 0)
            {
                //先次数小于0
                var huntInfo = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(nowHuntId);
                if (huntInfo != null)
                {
                    MessageTipManager.ShowTips(2120039, huntInfo.EnterName);
                }
            }
            else
            {
                UIManager.AddCacheUIInfoToUI(UIInfo.GreatFateMainPanel, fbIndex);
                UIManager.ShowUI(UIInfo.GreatFateMainPanel);
            }
        }
        else
        {
            MessageTipManager.ShowTips(37017);
        }
        ClosePopUI();
    }

    void OnBtnChangeGuildName(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        // The popup closes before the permission check, so a refused player loses the popup and
        // only sees the tip.
        ClosePopUI();
        long guid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int position = GameManager.gameManager.GuildManager.GetPositionInGuild(guid);
        var permissionTab = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);
        if (permissionTab == null)
        {
            return;
        }
        //判断宗门职位权限
        if (permissionTab.PermissionList.Count > 21)
        {
            if (!permissionTab.PermissionList[21])
            {
                MessageTipManager.ShowTips(14211);
                return;
            }
        }
        UIManager.ShowUI(UIInfo.GuildChangeNamePanel);
    }

    void OnBtnCreateGuild(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        // A positive GuildId blocks the create/join panel with tip 2020180. Tips are closed only
        // after this check passes.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            MessageTipManager.ShowTips(2020180);
            return;
        }
        UIManager.CloseAllTipUI();

        UIManager.ShowUI(UIInfo.GuildCreateOrJoinPanel);
    }

}
