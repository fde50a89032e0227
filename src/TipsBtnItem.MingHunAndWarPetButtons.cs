/*
 * Click handlers for the buttons on an item tip popup, each sending the player from the selected
 * item to a panel. Most handlers follow one path: pass CheckFunctionOpen, confirm that
 * m_SelectItem has a Tab_CommonItem row (and often a Tab_ItemButtonLogic row), call ClosePopUI,
 * then call UIManager.ShowUI. Panel state is passed in one of three ways: a value stored with
 * AddCacheUIInfoToUI before the show, the same call made inside the show callback, or an event
 * fired from the callback. Some handlers also set a static field before showing. Other handlers
 * instead gate on a FunctionOpen bit or a server-time window and show tip 37017 when it is closed.
 */
using Games.Item;
using Garrevex;
using System;
using UnityEngine;

public partial class TipsBtnItem : ComponentBase
{
    /// <summary>
    /// Looks up the selected TeZhi item's base row, then the player's strengthen level for that
    /// row's Component, then the level-up row keyed by Component * 1000 + level. For example,
    /// component 4 at level 7 gives key 4007. Every path in this body returns false, whether a row
    /// is missing, the level is below MaxLevel, or the level has reached it.
    /// </summary>
    private bool CheckTeZhiQHRedPoint()
    {
        Tab_XingHunItemBase tab_XingHunItemBase = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(this.m_SelectTeZhiItem.Id);
        if (tab_XingHunItemBase == null)
        {
            return false;
        }
        // A component with no strengthen data is treated as level 0, so its first level-up row is
        // Component * 1000, e.g. 4000 for component 4.
        int num = 0;
        WELTATROTeZhiStrengthenData teZhiStrengthenDataByComponent = GameManager.gameManager.PlayerDataPool.XingHunData.GetTeZhiStrengthenDataByComponent(tab_XingHunItemBase.Component);
        if (teZhiStrengthenDataByComponent == null)
        {
            num = 0;
        }
        else
        {
            num = teZhiStrengthenDataByComponent.Level;
        }
        // The key packs component and level into one int, so a level of 1000 or more would run
        // into the next component's range of keys.
        Tab_XingHunTeZhiLevelUp dataById = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(tab_XingHunItemBase.Component * 1000 + num);
        if (dataById == null)
        {
            return false;
        }
        // Both values are read only when the level is below the item's MaxLevel, and neither one
        // changes the result.
        if (num < tab_XingHunItemBase.MaxLevel)
        {
            int teZhiPoint = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint;
            int moneyCost = dataById.MoneyCost;
            return false;
        }
        return false;
    }

    /// <summary>
    /// m_SelectTeZhiItem is dereferenced with no null check, so it must be assigned before this
    /// button can fire. The popup closes before XingHunData is asked to equip the item by its Guid.
    /// </summary>
    public void TeZhiEnEquipBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.XingHunData.EquipTeZhiItem(this.m_SelectTeZhiItem.Guid);
    }

    /// <summary>
    /// Mirror of the equip handler. It closes the popup, then asks XingHunData to unequip by the
    /// selected item's Guid, with the same need for m_SelectTeZhiItem to be set.
    /// </summary>
    public void TeZhiUnEquipBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.XingHunData.UnEquipTeZhiItem(this.m_SelectTeZhiItem.Guid);
    }

    /// <summary>
    /// Opens the decompose panel with no callback and no parameters, so the selected TeZhi item is
    /// not handed over.
    /// </summary>
    public void TeZhiFenJieBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.TeZhiFenJieUI, null, Array.Empty<object>());
    }

    /// <summary>
    /// The init event carrying m_SelectTeZhiItem is fired from inside the ShowUI callback, so it
    /// goes out only after UIManager has run the show step for TeZhiQiangHuaUI.
    /// </summary>
    public void TeZhiQHBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.TeZhiQiangHuaUI, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<WELTATROTeZhiItem>(EEventType.Event_InitTeZhiQiangHua, this.m_SelectTeZhiItem, null);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Unlike most handlers here, this one skips CheckFunctionOpen. It fires the chat-show event
    /// with the item's id and name first, then closes every popup through UIManager and finally
    /// this popup.
    /// </summary>
    public void XingHunZhanSHiBtnOnClick(GameObject vObj)
    {
        CEventManager.Instance.FireEvent<int, string>(EEventType.Event_ChatShowItem, this.m_SelectItem.ItemId, this.m_SelectItem.GetName(), null);
        UIManager.Instance().CloseAllPopUI();
        ClosePopUI();
    }

    /// <summary>
    /// If either guard fails the method returns without calling ClosePopUI, so the tip stays open.
    /// On success the unlock-update event is fired with no payload.
    /// </summary>
    private void EquipQuickChangePanelBtnOnClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        ClosePopUI();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipQuickChangeItemUnlock, null);
    }

    /// <summary>
    /// Assigns one of two fixed sprite names to m_Sprite. This one is for the first button;
    /// SetCommonBtnBg sets the other.
    /// </summary>
    public void SetFirstBtnBg()
    {
        this.m_Sprite.spriteName = "1_public_Tab_DropDown";
    }

    public void SetCommonBtnBg()
    {
        this.m_Sprite.spriteName = "dropdown_tab";
    }

    /// <summary>
    /// This handler and the next four differ only in the int cached for RongLianPanel (21, 0, 1,
    /// 32, 10). The value is stored with AddCacheUIInfoToUI before ShowUI, unlike the DestinyUI
    /// handlers, which store theirs inside the show callback.
    /// </summary>
    private void OnLingGangFenJieBtnClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.RongLianPanel, 21);
        UIManager.ShowUI(UIInfo.RongLianPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// Same guards and order as the decompose handler. Failing either guard leaves the popup open,
    /// and success caches 0 for RongLianPanel.
    /// </summary>
    private void OnLingGangTrainBtnClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.RongLianPanel, 0);
        UIManager.ShowUI(UIInfo.RongLianPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// Same shape as the other RongLianPanel handlers, caching 1 before the show.
    /// </summary>
    private void OnLingGangSetupBtnClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.RongLianPanel, 1);
        UIManager.ShowUI(UIInfo.RongLianPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// Same shape as the other RongLianPanel handlers, caching 32 before the show.
    /// </summary>
    private void OnLingGangResetSkillBtnClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.RongLianPanel, 32);
        UIManager.ShowUI(UIInfo.RongLianPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// Same shape as the other RongLianPanel handlers, caching 10 before the show.
    /// </summary>
    private void OnLingGangZhiXinBtnClcik(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.RongLianPanel, 10);
        UIManager.ShowUI(UIInfo.RongLianPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// Unlike the fixed-value RongLianPanel handlers, the cached value comes from the first entry
    /// of the item's Tab_ItemButtonLogic UseParamList. A missing row returns silently with the
    /// popup still open, and the list needs at least one entry.
    /// </summary>
    private void OnLingGangXuLing(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.RongLianPanel, dataById.UseParamList[0]);
        UIManager.ShowUI(UIInfo.RongLianPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// Takes base = UseParamList[0] and chooses the first of base, base+1 and base+2 whose natal
    /// level is below its Tab_DestinyBase MaxLv. If all are at max it falls back to base, then
    /// encodes the choice as id * 1000 + 1. Example: base 12 at max and 13 below max gives 13, so
    /// selectId is 13001.
    /// </summary>
    private void OnMingHunLevelUItemClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        int selectId = -1;
        // The rows for base and base+1 are dereferenced without a null check, so both must exist
        // in Tab_DestinyBase. Only base+2 is checked for null before its MaxLv is read.
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(dataById.UseParamList[0]) < DataInstance<Tab_DestinyBase>.Instance.GetDataById(dataById.UseParamList[0]).MaxLv)
        {
            selectId = dataById.UseParamList[0];
        }
        else if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(dataById.UseParamList[0] + 1) < DataInstance<Tab_DestinyBase>.Instance.GetDataById(dataById.UseParamList[0] + 1).MaxLv)
        {
            selectId = dataById.UseParamList[0] + 1;
        }
        else if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(dataById.UseParamList[0] + 2) != null && GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(dataById.UseParamList[0] + 2) < DataInstance<Tab_DestinyBase>.Instance.GetDataById(dataById.UseParamList[0] + 2).MaxLv)
        {
            selectId = dataById.UseParamList[0] + 2;
        }
        else
        {
            selectId = dataById.UseParamList[0];
        }
        // The suffix 1 here, 2 in the ChuiLian handler and 3 in the PeiYuan handler tag which
        // action the id is for when DestinyUI receives it.
        selectId = selectId * 1000 + 1;
        ClosePopUI();
        // jumpId is static, so setting it before ShowUI leaves it at 1 for any later reader until
        // something else assigns it.
        DestinyUI.jumpId = 1;
        // selectId is captured by the lambda, so the value cached is the one computed above, even
        // though the cache call only runs when ShowUI invokes the callback.
        UIManager.ShowUI(UIInfo.DestinyUI, delegate (bool bSync, object[] vParam)
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, selectId);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Scans the same three ids as the level-up handler, but chooses the first one for which
    /// GetTemperIsMax returns true, falling back to base when none does. It then encodes the choice
    /// with suffix 2. Example: base 12 with no id returning true gives 12002.
    /// </summary>
    private void OnChuiLianItemClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        int selectId = -1;
        if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(dataById.UseParamList[0]))
        {
            selectId = dataById.UseParamList[0];
        }
        else if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(dataById.UseParamList[0] + 1))
        {
            selectId = dataById.UseParamList[0] + 1;
        }
        else if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(dataById.UseParamList[0] + 2))
        {
            selectId = dataById.UseParamList[0] + 2;
        }
        else
        {
            selectId = dataById.UseParamList[0];
        }
        // Fixed multiply-by-1000 encoding with suffix 2. For example, a chosen id of 14 becomes
        // 14002.
        selectId = selectId * 1000 + 2;
        ClosePopUI();
        DestinyUI.jumpId = 1;
        UIManager.ShowUI(UIInfo.DestinyUI, delegate (bool bSync, object[] vParam)
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, selectId);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// No scan over neighbouring ids: the first UseParamList entry is used as is with suffix 3. For
    /// example, 12 becomes 12003, and jumpId is set to 1 like the other MingHun handlers.
    /// </summary>
    private void OnPeiYuanItemClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        int selectId = -1;
        selectId = dataById.UseParamList[0];
        selectId = selectId * 1000 + 3;
        ClosePopUI();
        DestinyUI.jumpId = 1;
        UIManager.ShowUI(UIInfo.DestinyUI, delegate (bool bSync, object[] vParam)
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, selectId);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Caches UseParamList[0] * 1000 + 1 with jumpId 1. This is the same payload the level-up
    /// handler produces on its fallback path, but without checking any levels.
    /// </summary>
    private void OnMingHunZhuItemClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        int selectId = dataById.UseParamList[0] * 1000 + 1;
        ClosePopUI();
        DestinyUI.jumpId = 1;
        UIManager.ShowUI(UIInfo.DestinyUI, delegate (bool bSync, object[] vParam)
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, selectId);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Galaxy handler: suffix 1 with jumpId 3. The caching happens in the ShowUI callback, as in
    /// every DestinyUI handler in this class.
    /// </summary>
    private void OnMingHunGalaxyItemClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        int selectId = dataById.UseParamList[0] * 1000 + 1;
        ClosePopUI();
        DestinyUI.jumpId = 3;
        UIManager.ShowUI(UIInfo.DestinyUI, delegate (bool bSync, object[] vParam)
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, selectId);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Galaxy handler with suffix 3 and jumpId 3. For example, a first param of 8 caches 8003.
    /// </summary>
    private void OnMingYuanGalaxyItemClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        int selectId = dataById.UseParamList[0] * 1000 + 3;
        ClosePopUI();
        DestinyUI.jumpId = 3;
        UIManager.ShowUI(UIInfo.DestinyUI, delegate (bool bSync, object[] vParam)
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, selectId);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Spirit handler with suffix 1 and jumpId 4.
    /// </summary>
    private void OnMingHunSpiritItemClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        int selectId = dataById.UseParamList[0] * 1000 + 1;
        ClosePopUI();
        DestinyUI.jumpId = 4;
        UIManager.ShowUI(UIInfo.DestinyUI, delegate (bool bSync, object[] vParam)
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, selectId);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Spirit handler with suffix 3 and jumpId 4. For example, a first param of 8 caches 8003.
    /// </summary>
    private void OnMingYuanSpiritItemClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        Tab_ItemButtonLogic dataById = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (dataById == null)
        {
            return;
        }
        int selectId = dataById.UseParamList[0] * 1000 + 3;
        ClosePopUI();
        DestinyUI.jumpId = 4;
        UIManager.ShowUI(UIInfo.DestinyUI, delegate (bool bSync, object[] vParam)
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, selectId);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Skips CheckFunctionOpen and the row checks, and gates on FunctionOpen bit 521 instead. When
    /// the bit is set, the callback sends the common item row's UseParam to the panel through an
    /// event. ClosePopUI runs on both branches.
    /// </summary>
    public void OpenSevenStarPanel(GameObject go)
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 521))
        {
            UIManager.ShowUI(UIInfo.SevenStarPanel, delegate (bool bSucc, object[] param)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_RefreshSevenStarSelectBtn, this.m_SelectItem.GetCommonItemTab.UseParam, null);
            }, Array.Empty<object>());
        }
        else
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
        }
        ClosePopUI();
    }

    /// <summary>
    /// Closes AllResourcePanel first, but only if UIManager reports it is open, then gates on
    /// FunctionOpen bit 602. The show callback is empty, and the popup closes whether or not the
    /// panel opened.
    /// </summary>
    public void OpenHuanMoUI(GameObject go)
    {
        if (UIManager.GetUIByUIInfo(UIInfo.AllResourcePanel))
        {
            UIManager.CloseUI(UIInfo.AllResourcePanel, true, false, null, Array.Empty<object>());
        }
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 602))
        {
            UIManager.ShowUI(UIInfo.AnimaSoulChangePanel, delegate (bool bSucc, object[] param)
            {
            }, Array.Empty<object>());
        }
        else
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
        }
        ClosePopUI();
    }

    /// <summary>
    /// Same sequence as OpenHuanMoUI, with bit 601 and SpiritChangePanel.
    /// </summary>
    public void OpenLingYuUI(GameObject go)
    {
        if (UIManager.GetUIByUIInfo(UIInfo.AllResourcePanel))
        {
            UIManager.CloseUI(UIInfo.AllResourcePanel, true, false, null, Array.Empty<object>());
        }
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 601))
        {
            UIManager.ShowUI(UIInfo.SpiritChangePanel, delegate (bool bSucc, object[] param)
            {
            }, Array.Empty<object>());
        }
        else
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
        }
        ClosePopUI();
    }

    /// <summary>
    /// Same sequence as OpenHuanMoUI, with bit 605 and MallowChangePanel.
    /// </summary>
    public void OpenLongHunUI(GameObject go)
    {
        if (UIManager.GetUIByUIInfo(UIInfo.AllResourcePanel))
        {
            UIManager.CloseUI(UIInfo.AllResourcePanel, true, false, null, Array.Empty<object>());
        }
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 605))
        {
            UIManager.ShowUI(UIInfo.MallowChangePanel, delegate (bool bSucc, object[] param)
            {
            }, Array.Empty<object>());
        }
        else
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
        }
        ClosePopUI();
    }

    /// <summary>
    /// Same sequence as OpenHuanMoUI, with bit 596 and RongYaoSuitChangePanel.
    /// </summary>
    public void OpenRongYaoSuitUI(GameObject go)
    {
        if (UIManager.GetUIByUIInfo(UIInfo.AllResourcePanel))
        {
            UIManager.CloseUI(UIInfo.AllResourcePanel, true, false, null, Array.Empty<object>());
        }
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 596))
        {
            UIManager.ShowUI(UIInfo.RongYaoSuitChangePanel, delegate (bool bSucc, object[] param)
            {
            }, Array.Empty<object>());
        }
        else
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
        }
        ClosePopUI();
    }

    /// <summary>
    /// Gates on bit 604. It does not close AllResourcePanel first and passes no callback, unlike
    /// the other FunctionOpen-gated openers above.
    /// </summary>
    public void OpenHuiJiUI(GameObject go)
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 604))
        {
            UIManager.ShowUI(UIInfo.SpiritCollectPanel, null, Array.Empty<object>());
        }
        else
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
        }
        ClosePopUI();
    }

    /// <summary>
    /// A failed CheckFunctionOpen returns with the popup open, while the other-world check closes
    /// the popup before returning.
    /// </summary>
    public void CardTreausreCommonClick(GameObject go)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (Utils.IsInOtherWorld(true, 0))
        {
            ClosePopUI();
            return;
        }
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        // The window is half-open: a time equal to the start opens the panel, and a time equal to
        // the end shows the tip.
        if (curDateTime >= GameManager.gameManager.ServerCfg.CardTreasureHuntStartTime && curDateTime < GameManager.gameManager.ServerCfg.CardTreasureHuntEndTime)
        {
            UIManager.ShowUI(UIInfo.CardTreasureUI, null, Array.Empty<object>());
        }
        else
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
        }
        ClosePopUI();
    }

    /// <summary>
    /// No CheckFunctionOpen here. After the other-world check it uses the same half-open window
    /// shape with the third festival shop times, and once the diamond shop is shown the callback
    /// fires the event that opens shop 3.
    /// </summary>
    public void CardShopCommonClick(GameObject go)
    {
        if (Utils.IsInOtherWorld(true, 0))
        {
            ClosePopUI();
            return;
        }
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        if (curDateTime >= GameManager.gameManager.ServerCfg.FestivalShopStart3 && curDateTime < GameManager.gameManager.ServerCfg.FestivalShopEnd3)
        {
            UIManager.ShowUI(UIInfo.DiamondShopPanel, delegate (bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenShop3, null);
            }, Array.Empty<object>());
        }
        else
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
        }
        ClosePopUI();
    }

    /// <summary>
    /// After the function check, AllResourcePanel is closed unconditionally, unlike the Open*UI
    /// handlers, which check first. The DiamondPanel callback then selects tab 1 through an event.
    /// </summary>
    private void MarryXinWuBtnOnClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.CloseUI(UIInfo.AllResourcePanel, true, false, null, Array.Empty<object>());
        UIManager.ShowUI(UIInfo.DiamondPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 1, null);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Order matters. The other-world check and the half-open time window both close the popup on
    /// failure. The function check and the two row checks come later and return with the popup
    /// still open.
    /// </summary>
    private void OnBtnAcWGQiBaoItemUse(GameObject vObj)
    {
        if (Utils.IsInOtherWorld(true, 0))
        {
            ClosePopUI();
            return;
        }
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        if (curDateTime < GameManager.gameManager.ServerCfg.AcWGQiBaoStartTime || curDateTime >= GameManager.gameManager.ServerCfg.AcWGQiBaoEndTime)
        {
            MessageTipManager.ShowTips(37017, Array.Empty<object>());
            ClosePopUI();
            return;
        }
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        ClosePopUI();
        // Runs CG_UpdateWanGuDataHandler.Execute after the popup closes and before the panel's
        // cache value 2 is stored and the panel is shown.
        CG_UpdateWanGuDataHandler.Execute();
        UIManager.AddCacheUIInfoToUI(UIInfo.AcWGQiBaoTianFuPanel, 2);
        UIManager.ShowUI(UIInfo.AcWGQiBaoTianFuPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// The war-pet handlers require the button-logic row to exist but never read it. This one
    /// caches tab value 0 for CombatPetPanel before showing it.
    /// </summary>
    private void OnBtnAcWarPetLevelUp(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetPanel, 0);
        UIManager.ShowUI(UIInfo.CombatPetPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// Caches 2 and also fires the show-talent-tab event from the callback. OnBtnAcWarPetSkill
    /// caches the same 2 without the event.
    /// </summary>
    private void OnBtnAcWarPetTianFu(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetPanel, 2);
        UIManager.ShowUI(UIInfo.CombatPetPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowTianFuTab, null);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Same cache value as the talent handler, with no callback.
    /// </summary>
    private void OnBtnAcWarPetSkill(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetPanel, 2);
        UIManager.ShowUI(UIInfo.CombatPetPanel, null, Array.Empty<object>());
    }

    /// <summary>
    /// Caches 0, then opens CombatPetJiXingUI from inside CombatPetPanel's callback, so the second
    /// UI is requested only after the first has gone through ShowUI.
    /// </summary>
    private void OnBtnAcWarPetDecomposes(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetPanel, 0);
        UIManager.ShowUI(UIInfo.CombatPetPanel, delegate (bool bSync, object[] vParam)
        {
            UIManager.ShowUI(UIInfo.CombatPetJiXingUI, null, Array.Empty<object>());
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Caches 3 for CombatPetPanel and passes an empty callback.
    /// </summary>
    private void OnBtnAcWarPetEvolve(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetPanel, 3);
        UIManager.ShowUI(UIInfo.CombatPetPanel, delegate (bool bSync, object[] vParam)
        {
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Caches 5 for CombatPetPanel. OnBtnAcWarPetTacticalLanWei caches the same value but also sets
    /// a static flag first.
    /// </summary>
    private void OnBtnAcWarPetTacticalLevelUp(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetPanel, 5);
        UIManager.ShowUI(UIInfo.CombatPetPanel, delegate (bool bSync, object[] vParam)
        {
        }, Array.Empty<object>());
    }

    /// <summary>
    /// The static ShowLockItemPanel is set to true before the panel opens, and nothing in this
    /// class resets it.
    /// </summary>
    private void OnBtnAcWarPetTacticalLanWei(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_SelectItem.ItemId) == null)
        {
            return;
        }
        if (DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(this.m_SelectItem.GetCommonItemTab.ItemButtonID) == null)
        {
            return;
        }
        ClosePopUI();
        // Static flag written before AddCacheUIInfoToUI and ShowUI, so it is already set by the
        // time the panel is shown.
        CombatPetTacticalLogic.ShowLockItemPanel = true;
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetPanel, 5);
        UIManager.ShowUI(UIInfo.CombatPetPanel, delegate (bool bSync, object[] vParam)
        {
        }, Array.Empty<object>());
    }

    /// <summary>
    /// The five compound handlers skip the item-row checks. They differ only in the CurrentItemId
    /// (0 to 4) written into WarPetData before the show, and each selects compound tab 7 through an
    /// event in the callback.
    /// </summary>
    private void OnBtnWarPetCompoundClick_0(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 0;
        UIManager.ShowUI(UIInfo.DiamondCompoundPanel, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 7, null);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Writes CurrentItemId 1, then shows the compound panel on tab 7.
    /// </summary>
    private void OnBtnWarPetCompoundClick_1(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 1;
        UIManager.ShowUI(UIInfo.DiamondCompoundPanel, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 7, null);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Writes CurrentItemId 2, then shows the compound panel on tab 7.
    /// </summary>
    private void OnBtnWarPetCompoundClick_2(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 2;
        UIManager.ShowUI(UIInfo.DiamondCompoundPanel, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 7, null);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Writes CurrentItemId 3, then shows the compound panel on tab 7.
    /// </summary>
    private void OnBtnWarPetCompoundClick_3(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 3;
        UIManager.ShowUI(UIInfo.DiamondCompoundPanel, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 7, null);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Writes CurrentItemId 4, then shows the compound panel on tab 7.
    /// </summary>
    private void OnBtnWarPetCompoundClick_4(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 4;
        UIManager.ShowUI(UIInfo.DiamondCompoundPanel, delegate (bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 7, null);
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Three-step chain: CombatPetPanel is shown with cached value 1. Its callback shows
    /// CombatStarUpgradePanel, and that panel's own callback fires the open event, so each step
    /// waits on the one before.
    /// </summary>
    private void OnBtnWarPetStarUpgradeClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetPanel, 1);
        UIManager.ShowUI(UIInfo.CombatPetPanel, delegate (bool bSync, object[] vParam)
        {
            UIManager.ShowUI(UIInfo.CombatStarUpgradePanel, delegate (bool bSync2, object[] vParam2)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenComatPetStarUpgradePanel, null);
            }, Array.Empty<object>());
        }, Array.Empty<object>());
    }

    /// <summary>
    /// Shows SoulIllustratedPanel and then SoulPanel, in that order and with no callbacks, after
    /// the function check and ClosePopUI.
    /// </summary>
    private void OnBtnSoulPanelClick(GameObject vObj)
    {
        if (!this.CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.SoulIllustratedPanel, null, Array.Empty<object>());
        UIManager.ShowUI(UIInfo.SoulPanel, null, Array.Empty<object>());
    }
}
