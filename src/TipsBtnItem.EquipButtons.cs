/*
 * Holds the click handlers for the action buttons on an item tip pop-up. SetItemUsedBtn wires one
 * handler to m_Btn. Each handler reads the selection fields shared by this partial class
 * (m_SelectItem, m_SelectZhanJiaItem, m_SelectShenShouItem with m_nShenShouUnitId,
 * m_SelectWarPetEquipItem with m_nWarPetEquipUnitId, and m_CommonData), which must be set before
 * the click. A typical handler plays a click sound, closes the pop-up, checks config tables or
 * player data, and then sends a network request, opens a window or fires an event. Risky actions
 * first show an OK/Cancel box whose confirm callback does the actual send.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;

public partial class TipsBtnItem : ComponentBase
{
    /// <summary>
    /// Assigns rather than adds the delegate, so any handler set before on this button is replaced
    /// and only the latest one runs per click.
    /// </summary>
    void SetItemUsedBtn(UIEventListener.VoidDelegate OnClick)
    {
        UIEventListener.Get(m_Btn.gameObject).onClick = OnClick;
    }

    private void TipBtnOnClick(GameObject go)
    {
        // An m_StrId of -1 means there is no dictionary entry, so m_Message is shown as raw text;
        // otherwise the id is shown alone or formatted with m_Message.
        if (m_StrId != -1)
        {
            if (string.IsNullOrEmpty(m_Message))
            {
                MessageTipManager.ShowTips(m_StrId);
            }
            else
            {
                MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(m_StrId, m_Message));
            }
        }
        else
        {
            MessageTipManager.ShowTips(m_Message);
        }
    }

    /// <summary>
    /// 显示法宝升级
    /// </summary>
    private void ShowArtifactUI(GameObject go)
    {
        // The pop-up is closed before the table lookup, so an item id missing from Tab_CommonItem
        // leaves nothing open and shows no message.
        ClosePopUI();
        Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (commonItem == null)
            return;
        UIManager.ShowUI((int)(UIWindowsID.UIWINDOWS_ARTIFACT));
    }

    /// <summary>
    /// 显示法宝升级面板
    /// </summary>
    private void ShowArtifactLevelUpUI(GameObject go)
    {
        ClosePopUI();
        Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (commonItem == null)
            return;
        // UseParamSec from the item's table row is handed to ShowLevelUpPanel, which runs once the
        // artifact window has opened.
        UIManager.ShowUI((int)(UIWindowsID.UIWINDOWS_ARTIFACT), new UILoadTask.OnOpenUIDelegate(ArtifactUILogic.ShowLevelUpPanel), commonItem.UseParamSec);
    }

    /// <summary>
    /// 改变门派
    /// </summary>
    /// <param name="go"></param>
    private void ShowChangeMenPaiUI(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ClosePopUI();
        // Expired items are rejected before the class table is scanned.
        if (m_SelectItem.IsTimeOut())
        {
            MessageTipManager.ShowTips(11666);
            return;
        }
        // The flag starts true and is cleared when a table row uses this item as its change item
        // and also matches the player's current class and sex. Use is refused in that case, so the
        // item can't change the player into the class they already have.
        bool bMatch = true;
        List<Tab_CreatePlayer> menPaiList = DataInstance<Tab_CreatePlayer>.Instance.ListData;
        for (int i = 0; i < menPaiList.Count; ++i)
        {
            if(menPaiList[i].ChangeMenPaiItemId == m_SelectItem.ItemId &&
                Singleton<ObjManager>.Instance.MainPlayer.MenPai == menPaiList[i].MenPai && 
                menPaiList[i].Sex == GameManager.gameManager.PlayerDataPool.AttrData.Sex)
            {
                bMatch = false;
                break;
            }
        }

        if (!bMatch)
        {
            MessageTipManager.ShowTips(48010);
            return;
        }

        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_CHARACTERPANEL);
        // The character panel is closed before the change dialog opens, and the item's guid goes
        // to ChangeMenPaiUILogic.OnShowUI as its only parameter.
        UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_POP_UP_CHANGE_MENPAI, ChangeMenPaiUILogic.OnShowUI, new object[] { m_SelectItem.ItemGuid});
    }

    /// <summary>
    /// 显示神兽选择数量的窗口
    /// </summary>
    /// <param name="go"></param>
    private void ShowShenShouAddSelectCountPanel(GameObject go)
    {
        // CheckFunctionOpen gates the handler before the pop-up is touched, so a closed feature
        // leaves the tip on screen.
        if (!CheckFunctionOpen()) return;

        ClosePopUI();
        // The event is fired from the open callback, so the panel only receives it after the
        // window has loaded.
        UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_SHENSHOU_ADDSELECTCOUNT, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowAddSelectCountPanel);
        });
    }
    //改名
    private void ShowChangeNameUI(GameObject go)
    {
        ClosePopUI();
        UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_POP_CHANGE_NAME);
    }

    #region 战甲

    /// <summary>
    /// 已装备
    /// </summary>
    /// <param name="vObj"></param>
    private void ZhanJiaEquipedBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // The season data is looked up in the armour storage bag. A null result means the guid is
        // not there, and the handler quits silently.
        var data = ZhanJiaData.GetWELTATROSeasonDataByGuid((int)ZhanJiaData.EBagType.BagType_ShenWangZhanJia_Bag, m_SelectZhanJiaItem.Guid);
        if (data == null)
            return;

        // Blocks only when both hold: the same component slot is already occupied for that season
        // and the armour bag is full. An empty slot lets equipping go ahead even with a full bag.
        if (ZhanJiaData.GetZhanJiaByComponent(data.SeasonId, (int)ZhanJiaData.EBagType.BagType_ShenWang_Bag, m_SelectZhanJiaItem.Component) != null && // 战甲栏有装备，且
            ZhanJiaData.IsShenWangZhanJiaBagFull((int)ZhanJiaData.EBagType.BagType_ShenWangZhanJia_Bag)) // 战甲满
        {
            MessageTipManager.ShowTips(1150054);
            return;
        }
        CG_WearShenWangEquip msg = new CG_WearShenWangEquip();
        msg.SeasonId = data.SeasonId;
        msg.Guid = m_SelectZhanJiaItem.Guid;
        NetworkSystem.Instance.SendMessage(msg);
        // The pop-up closes only after a request is sent; every early return leaves it open.
        ClosePopUI();
    }

    /// <summary>
    /// 未装备
    /// </summary>
    /// <param name="vObj"></param>
    private void ZhanJiaUnEquipedBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // The lookup here uses the worn bag, the reverse of the equip handler, because the item to
        // take off sits in the equipped slots.
        var data = ZhanJiaData.GetWELTATROSeasonDataByGuid((int)ZhanJiaData.EBagType.BagType_ShenWang_Bag, m_SelectZhanJiaItem.Guid);
        if (data == null)
            return;

        // Taking off moves the piece into the armour bag, so a full bag stops the request before
        // it is sent.
        if (ZhanJiaData.IsShenWangZhanJiaBagFull((int)ZhanJiaData.EBagType.BagType_ShenWangZhanJia_Bag))
        {
            MessageTipManager.ShowTips(1150054);
            return;
        }
        CG_FallOffShenWangEquip msg = new CG_FallOffShenWangEquip();
        msg.SeasonId = data.SeasonId;
        msg.Guid = m_SelectZhanJiaItem.Guid;
        NetworkSystem.Instance.SendMessage(msg);
        ClosePopUI();
    }

    /// <summary>
    /// 历练
    /// </summary>
    /// <param name="vObj"></param>
    private void ZhanJiaTrainBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Only the component number is passed; the training panel's listener decides what to show
        // for it.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowZhanJiaTrainPanel, m_SelectZhanJiaItem.Component);
        ClosePopUI();
    }

    /// <summary>
    /// 历史
    /// </summary>
    /// <param name="vObj"></param>
    private void ZhanJiaHistroyBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        var data = ZhanJiaData.GetWELTATROSeasonDataByGuid((int)ZhanJiaData.EBagType.BagType_ShenWang_Bag, m_SelectZhanJiaItem.Guid);
        if (data == null)
            return;

        // The season id, not the item guid, is what the history panel receives.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowZhanJiaHistroyPanel, data.SeasonId);
        ClosePopUI();
    }

    /// <summary>
    /// 回收
    /// </summary>
    /// <param name="vObj"></param>
    private void ZhanJiaSellBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ClosePopUI();
        // The recycle window opens with no parameter, so it does not receive the selected armour
        // piece.
        UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_PWS_CLOTHING_DECOMPOSE);
    }

    /// <summary>
    /// 添加到历史
    /// </summary>
    /// <param name="vObj"></param>
    void ZhanJiaAddHistoryBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Runs the same lookup, checks and wear request as ZhanJiaEquipedBtnOnClick, so both
        // buttons cause the same server action.
        var data = ZhanJiaData.GetWELTATROSeasonDataByGuid((int)ZhanJiaData.EBagType.BagType_ShenWangZhanJia_Bag, m_SelectZhanJiaItem.Guid);
        if (data == null)
            return;

        if (ZhanJiaData.GetZhanJiaByComponent(data.SeasonId, (int)ZhanJiaData.EBagType.BagType_ShenWang_Bag, m_SelectZhanJiaItem.Component) != null && // 战甲栏有装备，且
            ZhanJiaData.IsShenWangZhanJiaBagFull((int)ZhanJiaData.EBagType.BagType_ShenWangZhanJia_Bag)) // 战甲满
        {
            MessageTipManager.ShowTips(1150054);
            return;
        }
        CG_WearShenWangEquip msg = new CG_WearShenWangEquip();
        msg.SeasonId = data.SeasonId;
        msg.Guid = m_SelectZhanJiaItem.Guid;
        NetworkSystem.Instance.SendMessage(msg);
        ClosePopUI();
    }

    /// <summary>
    /// 移除历史
    /// </summary>
    /// <param name="vObj"></param>
    void ZhanJiaRemoveHistoryBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Runs the same lookup, bag-full check and take-off request as ZhanJiaUnEquipedBtnOnClick.
        var data = ZhanJiaData.GetWELTATROSeasonDataByGuid((int)ZhanJiaData.EBagType.BagType_ShenWang_Bag, m_SelectZhanJiaItem.Guid);
        if (data == null)
            return;

        if (ZhanJiaData.IsShenWangZhanJiaBagFull((int)ZhanJiaData.EBagType.BagType_ShenWangZhanJia_Bag))
        {
            MessageTipManager.ShowTips(1150054);
            return;
        }
        CG_FallOffShenWangEquip msg = new CG_FallOffShenWangEquip();
        msg.SeasonId = data.SeasonId;
        msg.Guid = m_SelectZhanJiaItem.Guid;
        NetworkSystem.Instance.SendMessage(msg);
        ClosePopUI();
    }

    /// <summary>
    /// 分解
    /// </summary>
    /// <param name="vObj"></param>
    private void ZhanJiaDecomposeBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Unlike the other armour handlers, this one checks for a missing selection. With no
        // selection it returns without closing the pop-up.
        if (m_SelectZhanJiaItem == null)
            return;

        // The decompose message takes a list of guids; here it always holds just the one selected
        // item.
        List<long> items = new List<long>();
        long guid = m_SelectZhanJiaItem.Guid;
        items.Add(guid);
        CG_DecomposeShenWangEquip msg = new CG_DecomposeShenWangEquip();
        msg.DecomposeList.AddRange(items);
        NetworkSystem.Instance.SendMessage(msg);
        ClosePopUI();
    }
#endregion

    #region 神兽

    private void ShenShouEnEquipedBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The pop-up closes first, so a quality rejection below shows its tip with the pop-up
        // already gone.
        ClosePopUI();
        Tab_ShenShouBase curShenShou = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(m_nShenShouUnitId);
        if (curShenShou == null)
        {
            return;
        }
        Tab_ShenShouEquipBase curItemConfig = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_SelectShenShouItem.Id);
        if(curItemConfig == null)
        {
            return;
        }
        // Component is 1-based while EquipQualityList is 0-based. For example, Component 2 reads
        // index 1, and if that entry is 4 and the item's Quality is 3, the tip names the required
        // quality and nothing is sent.
        if(curShenShou.EquipQualityList[curItemConfig.Component - 1] > curItemConfig.Quality)
        {
            MessageTipManager.ShowTips(7103, Utils.GetQualityName(curShenShou.EquipQualityList[curItemConfig.Component - 1]));
            return;
        }
        CG_EquipShenShouItem_Ask msg = new CG_EquipShenShouItem_Ask();
        msg.Guid = m_SelectShenShouItem.Guid;
        msg.Id = m_nShenShouUnitId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void ShenShouUnEquipedBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Taking off gear from the selected beast first asks for confirmation, with
        // UnEquipShenShouEquip as the OK callback. Any other beast is handled at once.
        if (GameManager.gameManager.PlayerDataPool.ShenShouData.IsSelect(m_nShenShouUnitId))
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7100), null, UnEquipShenShouEquip);
        }
        else
        {
            UnEquipShenShouEquip();
        }
        
        ClosePopUI();
    }
    /// <summary>
    /// Runs directly or as the confirm-box callback. The bag list count is compared with the fixed
    /// cap, so a count of 99999 or more shows a tip and sends nothing.
    /// </summary>
    private void UnEquipShenShouEquip()
    {
        if (GameManager.gameManager.PlayerDataPool.ShenShouData.ShenShouBagList.Count >= 99999)
        {
            MessageTipManager.ShowTips(7108);
            return;
        }
        CG_EquipShenShouItem_Ask msg = new CG_EquipShenShouItem_Ask();
        msg.Guid = m_SelectShenShouItem.Guid;
        msg.Id = m_nShenShouUnitId;
        // The same request type is used for equipping; IsUnEquip set to true turns it into a
        // take-off.
        msg.IsUnEquip = true;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void ShenShouQHBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Sends the item guid through the event so the strengthen panel opens on this item.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenShenShouStrengthenPanel, m_SelectShenShouItem.Guid);
        ClosePopUI();
    }

    private void ShenShouSellBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        Tab_ShenShouEquipBase shenShouItem = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_SelectShenShouItem.Id);
        if (shenShouItem == null)
        {
            return;
        }
        // Items above blue quality get a confirm box in the quality's colour with a different
        // sound. Otherwise, gear of the selected beast gets a plain confirm box, and anything else
        // is sold at once.
        if(shenShouItem.Quality > (int)EItemQuality.ITEM_QUALITY_BLUE)
        {
            string tempStr = ColorManager.ItemQualityColor[shenShouItem.Quality] + StrDictionary.GetClientDictionaryString(11657, shenShouItem.Name);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            MessageBoxLogic.OpenOKCancelBox(tempStr, "", SellShenShouItem, null, NGUIText.Alignment.Center);
        }
        else if (GameManager.gameManager.PlayerDataPool.ShenShouData.IsSelect(m_nShenShouUnitId))
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7117), null, SellShenShouItem);
        }
        else
        {
            SellShenShouItem();
        }
        // The pop-up closes right after the confirm box opens; the sale itself waits for the OK
        // callback.
        ClosePopUI();
    }
    private void ShenShouAbandonBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        Tab_ShenShouEquipBase shenShouItem = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_SelectShenShouItem.Id);
        if (shenShouItem == null)
        {
            return;
        }
        // Uses the same three-way choice as selling, with different prompt strings and
        // AbandonShenShouItem as the callback.
        if (shenShouItem.Quality > (int)EItemQuality.ITEM_QUALITY_BLUE)
        {
            string tempStr = ColorManager.ItemQualityColor[shenShouItem.Quality] + StrDictionary.GetClientDictionaryString(7176, shenShouItem.Name);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            MessageBoxLogic.OpenOKCancelBox(tempStr, "", AbandonShenShouItem, null, NGUIText.Alignment.Center);
        }
        else if (GameManager.gameManager.PlayerDataPool.ShenShouData.IsSelect(m_nShenShouUnitId))
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7175), null, AbandonShenShouItem);
        }
        else
        {
            AbandonShenShouItem();
        }
        ClosePopUI();
    }
    /// <summary>
    /// Looks the config up again because it may run later as a confirm callback. A negative
    /// SellPrice marks the item unsellable, and in that case nothing is sent.
    /// </summary>
    private void SellShenShouItem()
    {
        Tab_ShenShouEquipBase shenShouItem = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_SelectShenShouItem.Id);
        if (shenShouItem == null)
        {
            return;
        }
        if (shenShouItem.SellPrice < 0)
        {
            // 不可出售
            return;
        }

        CG_SellShenShouItem msg = new CG_SellShenShouItem();
        msg.ItemGuid = m_SelectShenShouItem.Guid;
        NetworkSystem.Instance.SendMessage(msg);
    }
    
    /// <summary>
    /// Needs only a config row to exist; unlike selling, it has no price check.
    /// </summary>
    private void AbandonShenShouItem()
    {
        Tab_ShenShouEquipBase shenShouItem = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_SelectShenShouItem.Id);
        if (shenShouItem == null)
        {
            return;
        }
        CG_AbandonShenShouItem msg = new CG_AbandonShenShouItem();
        msg.ItemGuid = m_SelectShenShouItem.Guid;
        NetworkSystem.Instance.SendMessage(msg);
    }
#endregion

    #region 战宠

    private void WarPetEquipedBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ClosePopUI();
        CG_WearWarPetEquip msg = new CG_WearWarPetEquip();
        msg.EquipGuid = m_SelectWarPetEquipItem.Guid;
        // Pairs the equipment guid with the selected war pet; the server decides whether the item
        // fits.
        msg.WarPetGuid = m_nWarPetEquipUnitId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void WarPetUnEquipedBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ClosePopUI();

        // A bag holding 500 or more entries blocks taking off, since the piece would have to go
        // back into that bag.
        if (GameManager.gameManager.PlayerDataPool.WarPetData.BagEquipList.Count >= 500)
        {
            MessageTipManager.ShowTips(30010039);
            return;
        }

        CG_FallOffWarPetEquip msg = new CG_FallOffWarPetEquip();
        msg.EquipGuid = m_SelectWarPetEquipItem.Guid;
        msg.WarPetGuid = m_nWarPetEquipUnitId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void WarPetEquipedStrengthenBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ClosePopUI();
        // The selected guid is stored in the shared player data before the panel opens, so the
        // panel can pick up which equipment to show.
        GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectEquipGuid = m_SelectWarPetEquipItem.Guid;
        CEventManager.Instance.FireEvent(EEventType.Event_CloseWarPetEquipBagUI);
        UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_WARPET_EQUIP_PANEL, (bSync2, vParam2) =>
        {
        });
    }

    private void WarPetEquipedStarUpgradeBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectEquipGuid = m_SelectWarPetEquipItem.Guid;
        CEventManager.Instance.FireEvent(EEventType.Event_CloseWarPetEquipBagUI);
        // Same path as strengthen, except the open callback then fires the event that switches the
        // panel to star upgrading.
        UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_WARPET_EQUIP_PANEL, (bSync2, vParam2) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenComatPetStarUpgradePanel);
        });
    }
    #endregion

    /// <summary>
    /// 取出使用
    /// </summary>
    /// <param name="go"></param>
    private void GetOutItemBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        CG_OutTreasureWarehouse_Ask msg = new CG_OutTreasureWarehouse_Ask();
        // Sends the selected item's guid with a fixed Type value. It then closes both warehouse
        // windows and every tip UI without waiting for a reply.
        msg.Type = 1;
        msg.GuidId = m_SelectItem.ItemGuid;
        NetworkSystem.Instance.SendMessage(msg);
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_WEAREHOUSE);
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_WAREHOUSE_MANAGE_LOGIC);
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// 道具使用
    /// </summary>
    /// <param name="go"></param>
    private void JuBaoGetOutItemBtnClick(GameObject go)
    {
        List<int> selectedItems = new List<int>();
        // The item id goes in a one-element SelectedItems list, and Param is the warehouse index
        // that JubaoData resolves from the same id.
        selectedItems.Add(m_SelectItem.ItemId);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        CG_JuBaoFuDaiLottery_Ask msg = new CG_JuBaoFuDaiLottery_Ask();
        msg.Action = 5;
        msg.Param = GameManager.gameManager.PlayerDataPool.JubaoData.GetWarehouseIndex(m_SelectItem.ItemId);
        msg.SelectedItems = selectedItems;
        NetworkSystem.Instance.SendMessage(msg);

        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_WEAREHOUSE);
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_WAREHOUSE_MANAGE_LOGIC);
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// 捐献物品
    /// </summary>
    /// <param name="go"></param>
    private void OnDonationBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Sends only the guid. The two warehouse windows close at once, but other tip windows are
        // left open.
        CG_DonationToGuildWarehouse_Ask msg = new CG_DonationToGuildWarehouse_Ask();
        msg.ItemGuid = m_SelectItem.ItemGuid;
        NetworkSystem.Instance.SendMessage(msg);

        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_WEAREHOUSE);
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_WAREHOUSE_MANAGE_LOGIC);
    }

    /// <summary>
    /// 兑换物品
    /// </summary>
    /// <param name="go"></param>
    private void OnExchangeBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // One item id opens a dedicated exchange window instead of sending the guild warehouse
        // request. On either path, all five warehouse and exchange windows are closed afterwards.
        if (m_SelectItem.ItemId == 103002003)
        {
            UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_QUICI_EXCHANGE);
        }
        else
        {
            CG_ExchangeItemFromGuildWarehouse_Ask msg = new CG_ExchangeItemFromGuildWarehouse_Ask();
            msg.EquipItemId = m_SelectItem.ItemGuid;
            NetworkSystem.Instance.SendMessage(msg);
        }
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_WEAREHOUSE);
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_WAREHOUSE_MANAGE_LOGIC);
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_PANEL_EXCHANGE_MANAGE);
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_CHOOSE_EXCHANGE);
        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_WAREHOUSE_SELECT_REJECT);
    }

    /// <summary>
    /// 添加到仓库
    /// </summary>
    /// <param name="go"></param>
    private void OnAddWarehouseBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // A null warehouse container skips the add, but the pop-up still closes.
        CItemContainer temp = GameManager.gameManager.PlayerDataPool.WarehouseData.WarehouseList;
        if (temp != null)
        {
            WarehouseUILogic.AddOrRemoveWarehouseItem(temp, m_SelectItem, true);
        }
        ClosePopUI();
    }

    /// <summary>
    /// 移除仓库
    /// </summary>
    /// <param name="go"></param>
    private void OnRemoveWarehouseBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Removing passes the backpack as the target container with false, the mirror of adding,
        // which passes the warehouse list with true.
        WarehouseUILogic.AddOrRemoveWarehouseItem(GameManager.gameManager.PlayerDataPool.BackPack, m_SelectItem, false);
        ClosePopUI();
    }

    private void UsedBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Obj_MainPlayer player = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (player != null)
        {
            // For the first card id: more than one in the backpack sets m_IsUseTwoHoursOffLineCard
            // and opens the offline window; exactly one is used directly; zero does nothing. The
            // two neighbouring ids open the same window without setting the flag.
            if(m_SelectItem.ItemId == 102400000)
            {
                int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102400000);
                if (count > 1)
                {
                    GameManager.gameManager.PlayerDataPool.m_IsUseTwoHoursOffLineCard = true;
                    UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_TEN_MINUTE_OFFLINE, null);
                }
                else if (count == 1)
                {
                    player.UseItem(m_SelectItem, 1);
                }

            }
            else if (m_SelectItem.ItemId == 102400001 || m_SelectItem.ItemId == 102400002)
            {
                UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_TEN_MINUTE_OFFLINE, null);
            }
            else
            {
                // A stack with more than one item whose table allows batch use goes to the batch
                // dialog; otherwise one unit is used.
                if (m_SelectItem.ItemCount > 1 && m_SelectItem.GetCommonItemTab.IsCanBatchUse)
                {
                    BatchUsedBtnOnClick(go);
                }
                else
                {
                    player.UseItem(m_SelectItem, 1);
                }
            }
            
        }
        // Runs even when MainPlayer is null, so the pop-up always closes.
        ClosePopUI();
    }

    /// <summary>
    /// 批量使用
    /// </summary>
    /// <param name="go"></param>
    void BatchUsedBtnOnClick(GameObject go)
    {
        Obj_MainPlayer player = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (player != null)
        {
            UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_WEAREHOUSE);
            // The player's UseItem method is passed as the callback, so the batch dialog performs
            // the use with the count the player picks. The warehouse window is closed first.
            PopBatchUsed.OpenPopBatchUsedUI(m_SelectItem, player.UseItem, PopBatchUsed.BatchTipType.Use);
        }
        ClosePopUI();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// 星魂使用
    /// </summary>
    /// <param name="go"></param>
    void StarSoulBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen()) return;

        ClosePopUI();
        // UseParamList[0] is used as the window id and UseParamList[2] as the value passed to
        // StarSoulUILogic.ItemButtonOnClick, so the item's table row must fill at least three
        // entries.
        UIManager.ShowUI(m_CommonData.UseParamList[0], StarSoulUILogic.ItemButtonOnClick, m_CommonData.UseParamList[2]);
    }

    /// <summary>
    /// 气血保护使用
    /// </summary>
    /// <param name="go"></param>
    void BloodBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen()) return;
        ClosePopUI();
    }

    /// <summary>
    /// 宠物入口
    /// </summary>
    /// <param name="go"></param>
    void PetBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen()) return;
        ClosePopUI();
        // Same pattern, forwarding UseParamList[1] and [2] to PetTabCtrlLogic.ItemButtonOnClick.
        UIManager.ShowUI(m_CommonData.UseParamList[0], PetTabCtrlLogic.ItemButtonOnClick, m_CommonData.UseParamList[1], m_CommonData.UseParamList[2]);
    }
    /// <summary>
    /// 喊话
    /// </summary>
    /// <param name="go"></param>
    void ShoutBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen()) return;
        ClosePopUI();
        // Opens the chat window on the shout channel through an event rather than a direct window
        // call.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenChat, EChannalType.SHOUT);
    }
    /// <summary>
    /// 世界BOSS
    /// </summary>
    /// <param name="go"></param>
    void WorldBossBtnClick(GameObject go)
    {
        if (!CheckFunctionOpen()) return;
        ClosePopUI();
        // The pop-up is already closed, so in the other world the click just dismisses the tip.
        if (Utils.IsInOtherWorld())
        {
            return;
        }

        UIManager.ShowUI(m_CommonData.UseParamList[0], WorldBossUILogic.OnItemBtnClick, m_CommonData.UseParamList[1]);
    }

    /// <summary>
    /// 天赋洗点
    /// </summary>
    /// <param name="go"></param>
    void TianFuBtnClick(GameObject go)
    {
        if (!CheckFunctionOpen()) return;
        ClosePopUI();
        UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_TIANFU_ADD_POINT, (bSucc, obj) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowResetTianFuPanel);
        });
    }

    /// <summary>
    /// 自动寻路
    /// </summary>
    /// <param name="go"></param>
    void AutoFindWayBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen()) return;
        ClosePopUI();
        MessageTipManager.ShowTips(11651); //寻路中

        // Coordinates are stored in hundredths, so a value of 12550 in UseParamList[3] becomes
        // 125.5. UseParamList[1] is the NPC id handed to OnSelectNPC when the path finishes.
        AutoSearchPoint point = new AutoSearchPoint(m_CommonData.UseParamList[0], m_CommonData.UseParamList[3] / 100f, m_CommonData.UseParamList[4] / 100f);
        // OnlyFind limits the search to the current scene path, with no scene change requested.
        point.ChangeSenceType = (int)EChangeSceneType.OnlyFind;
        GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2f, 
            OnSelectNPC, m_CommonData.UseParamList[1]);
    }

    /// <summary>
    /// Callback from BuildPath: vParams[0] is the NPC id passed in above. If that NPC is in the
    /// scene, the main player targets it; otherwise nothing happens.
    /// </summary>
    void OnSelectNPC(object[] vParams)
    {
        int uNpcId = (int)vParams[0];
        Obj_Character pObjCharacter = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(uNpcId);
        if (pObjCharacter != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(pObjCharacter, true);
        }
    }

    /// <summary>
    /// 打开某个界面
    /// </summary>
    /// <param name="go"></param>
    void OpenUIBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen()) return;
        ClosePopUI();
        UIManager.ShowUI(m_CommonData.UseParamList[0]);
    }
    void ChangJobBtnOnClick(GameObject vObj)
    {
        // The last digit of ChangeJobId is the job stage reached. For example, 23 gives stage 3,
        // which with level 350 or higher opens the panel; 24 gives 4, which shows the already-done
        // tip; 22 shows the not-qualified tip.
        if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 3 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= 350)
        {
            if(GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 4)
            {
                MessageTipManager.ShowTips(37021);
                return;
            }
            //显示转职面板
            UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_CHANGEJOB);
        }
        else
        {
            MessageTipManager.ShowTips(37020);
        }
        // Unlike the early return above, both the not-qualified path and the panel path close the
        // pop-up.
        ClosePopUI();
    }

    void ChangeJob5BtnOnClick( GameObject vObj )
    {
        // The level threshold comes from the Param of client config row 14000 instead of a fixed
        // number. Stage 4 is the minimum, and stage 5 or above counts as done.
        Tab_ClientConfig clientCfg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(14000);
        if( GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 4 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= clientCfg.Param )
        {
            if( GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 5 )
            {
                UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_CHOOSE_EXCHANGE,true);
                MessageTipManager.ShowTips( 98211 );
                return ;
            }
            UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_CHOOSE_EXCHANGE,true);
            // Even when stage and level qualify, the change-job window opens only if the given
            // function is open; otherwise the not-qualified tip is shown.
            if( CheckFunctionOpen((int)UIManager.FuncOpenID.RINL_CHANGEJOB_TIP) )
                UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_CHANGEJOB);
            else
                MessageTipManager.ShowTips( 37020 );
        }
        else
        {
            UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_CHOOSE_EXCHANGE,true);
            MessageTipManager.ShowTips( 37020 );
        }
    }

    void ChangeJob6BtnOnClick( GameObject vObj )
    {
        // Same flow as ChangeJob5BtnOnClick, one stage higher: it uses config row 17000, needs
        // stage 5, and counts stage 6 or above as done.
        Tab_ClientConfig clientCfg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(17000);
        if( GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 5 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= clientCfg.Param)
        {
            if( GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 6 )
            {
                UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_CHOOSE_EXCHANGE,true);
                MessageTipManager.ShowTips( 98225 );
                return ;
            }
            UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_CHOOSE_EXCHANGE,true);
            if( CheckFunctionOpen((int)UIManager.FuncOpenID.RINL_CHANGEJOB_TIP) )
                UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_CHANGEJOB);
            else
                MessageTipManager.ShowTips( 37020 );
        }
        else
        {
            UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_UP_CHOOSE_EXCHANGE,true);
            MessageTipManager.ShowTips( 37020 );
        }
    }

    void SelectTattooTag(bool bSuccess, params object[] param) 
    {
        
    }

    /// <summary>
    /// 技能使用
    /// </summary>
    void SkillUsedBtnOnClick(GameObject vObj)
    {
        // Class ids are compared after integer division by 10, so 21 and 25 both give 2 and match,
        // while 21 and 31 do not.
        if (m_SelectItem.GetCommonItemTab.MenPaiRequire / 10 != GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10)
        {
            MessageTipManager.ShowTips(11663);
        }
        else
        {
            if (!CheckFunctionOpen()) return;

            // The indices are stored in player data before opening. The same key, 1000 +
            // m_SkillIndex * 10 + m_ShenTongIndex, is both cached for the window and passed to
            // ShowUI; for example, skill 2 and index 3 give 1023.
            GameManager.gameManager.PlayerDataPool.CurSkillIndex = m_SkillIndex;
            GameManager.gameManager.PlayerDataPool.CurShenTongIndex = m_ShenTongIndex;
            UIManager.AddCacheUIInfoToUI((int)UIWindowsID.UIWINDOWS_TIANFU_ADD_POINT, 1000 + m_SkillIndex * 10 + m_ShenTongIndex);
            UIManager.ShowUI((int)UIWindowsID.UIWINDOWS_TIANFU_ADD_POINT, SelectTattooTag, 1000 + m_SkillIndex * 10 + m_ShenTongIndex);
            ClosePopUI();
        }
    }
}
