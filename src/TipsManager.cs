using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Opens the tip panels. Each Show...Tips call puts the shown item where the panel reads it (the
/// player data pool's Tip... fields, which the tip panels read in their Init), opens the panel
/// through UIManager.ShowUI with its id and, once it is open, hands it the position, side and flags
/// through the panel's own Init. The panel closes itself (a press outside it, or its close button).
/// </summary>
public class TipsManager : Singleton<TipsManager>
{
    // Panel ids that the panels themselves close with.
    private const int SkillTipsUIId = 327;
    private const int CombatPetSkillTipsUIId = 591;
    private const int GuShenItemTipUIId = 658;

    private static PlayerData PlayerDataPool
    {
        get { return GameManager.gameManager.PlayerDataPool; }
    }

    /// <summary>
    /// Finds the logic component of an open panel; null when the panel did not open.
    /// </summary>
    private static T GetOpenUI<T>(int nUIId) where T : ComponentBase
    {
        GameObject ui = UIManager.GetUIByUIInfo(nUIId);
        if (ui == null)
        {
            return null;
        }
        return ComponentFactory.Inst.CheckAndCreateComponent<T>(ui, true, null);
    }

    #region 品质
    /// <summary>
    /// Sprite of the quality band at the top of a tip.
    /// </summary>
    public string GetQualityBg(int nQuality)
    {
        return "tips_qualityNew_" + nQuality;
    }

    /// <summary>
    /// Quality of an artifact (神器) by its level: one quality step every ten levels, starting at
    /// quality 1, up to the highest quality that has a colour.
    /// </summary>
    public int GetShenQiQuality(int nLevel)
    {
        int nMaxQuality = ColorManager.ItemQualityColor.Length - 1;
        int nQuality = 1 + Mathf.Max(0, nLevel) / 10;
        return Mathf.Min(nQuality, nMaxQuality);
    }
    #endregion

    #region 属性
    public void ShowAttrTips(Vector3 pos, List<int> attrIds, List<long> attrValues, string strName)
    {
        UIManager.ShowUI(UIInfo.TipsAttrUI, delegate (bool bSuccess, object[] param)
        {
            TipsAttrUILogic tip = bSuccess ? GetOpenUI<TipsAttrUILogic>(UIInfo.TipsAttrUI) : null;
            if (tip != null)
            {
                tip.AttrInit(pos, attrIds, attrValues, strName);
            }
        });
    }

    public void ShowAttrTips(Vector3 pos, List<string> attrNames, List<string> attrValues, string strName)
    {
        UIManager.ShowUI(UIInfo.TipsAttrUI, delegate (bool bSuccess, object[] param)
        {
            TipsAttrUILogic tip = bSuccess ? GetOpenUI<TipsAttrUILogic>(UIInfo.TipsAttrUI) : null;
            if (tip != null)
            {
                tip.StrAttrInit(pos, attrNames, attrValues, strName);
            }
        });
    }

    public void ShowBossAttrTips(Vector3 pos, List<int> attrIds, List<long> attrValues, string strName)
    {
        UIManager.ShowUI(UIInfo.BossAttrUI, delegate (bool bSuccess, object[] param)
        {
            TipsAttrUILogic tip = bSuccess ? GetOpenUI<TipsAttrUILogic>(UIInfo.BossAttrUI) : null;
            if (tip != null)
            {
                tip.BossAttrInit(pos, attrIds, attrValues, strName);
            }
        });
    }
    #endregion

    #region 物品
    /// <summary>
    /// Item tip. getPathItemId other than -1 shows the obtain paths of that item instead of the
    /// shown one's. fromInfo is the cell the tip was opened from (deselected when the tip closes).
    /// </summary>
    public void ShowCommonItemTips(CItem item, bool isRight, Vector3 pos, bool bNeedBtn = false, bool bShowGetPath = true, int getPathItemId = -1, UIItemCtrl fromInfo = null)
    {
        if (item == null)
        {
            return;
        }
        PlayerDataPool.TipItem = item;
        UIManager.ShowUI(UIInfo.CommonItemTipPanel, delegate (bool bSuccess, object[] param)
        {
            CommonItemTipsUILogic tip = bSuccess ? GetOpenUI<CommonItemTipsUILogic>(UIInfo.CommonItemTipPanel) : null;
            if (tip == null)
            {
                return;
            }
            tip.closeSelectItem = fromInfo;
            if (getPathItemId != -1)
            {
                tip.Init(item, isRight, pos, bNeedBtn, bShowGetPath, getPathItemId);
            }
            else
            {
                tip.Init(item, isRight, pos, bNeedBtn, bShowGetPath);
            }
        });
    }

    /// <summary>
    /// Item tip with the warehouse buttons (a null list shows the item's own buttons).
    /// </summary>
    public void ShowCommonItemTips(CItem item, bool isRight, Vector3 pos, bool bNeedBtn, List<WarehouseBtnType> warehouseList)
    {
        if (item == null)
        {
            return;
        }
        PlayerDataPool.TipItem = item;
        UIManager.ShowUI(UIInfo.CommonItemTipPanel, delegate (bool bSuccess, object[] param)
        {
            CommonItemTipsUILogic tip = bSuccess ? GetOpenUI<CommonItemTipsUILogic>(UIInfo.CommonItemTipPanel) : null;
            if (tip != null)
            {
                tip.Init(item, isRight, pos, bNeedBtn, true, warehouseList != null, warehouseList);
            }
        });
    }
    #endregion

    #region 装备
    /// <summary>
    /// Equipment tip. bCustomPos keeps the tip at pos instead of the tip's usual place beside the
    /// cell; fromInfo is the cell it was opened from.
    /// </summary>
    public void ShowCommonEquipTips(Vector3 pos, bool isRight, CItem item, bool bNeedBtn = false, UIItemCtrl fromInfo = null, bool bCustomPos = false)
    {
        ShowCommonEquipTips(pos, isRight, item, bNeedBtn, bCustomPos, fromInfo, false, null);
    }

    /// <summary>
    /// Equipment tip; with bIsOther the equipment is another player's (otherItem, from a chat
    /// link), shown without buttons.
    /// </summary>
    public void ShowCommonEquipTips(Vector3 pos, bool isRight, CItem item, bool bNeedBtn, bool bCustomPos, UIItemCtrl fromInfo, bool bIsOther, ShowItem otherItem)
    {
        if (bIsOther)
        {
            if (otherItem == null)
            {
                return;
            }
            item = otherItem.Equip;
            bNeedBtn = false;
        }
        if (item == null)
        {
            return;
        }
        // The open tip closes first, as the tip's own press-outside close does: its EquipTipsUILogic draws one
        // piece a window (each Init takes another pooled icon and keeps the gem sockets the last piece showed).
        UIManager.CloseUI(UIInfo.CommonEquipTips);
        PlayerDataPool.TipItem = item;
        if (fromInfo != null)
        {
            PlayerDataPool.ItemCtrl = fromInfo;
        }
        UIManager.ShowUI(UIInfo.CommonEquipTips, delegate (bool bSuccess, object[] param)
        {
            CommonEquipTipsUILogic tip = bSuccess ? GetOpenUI<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips) : null;
            if (tip != null)
            {
                tip.InitEquip(pos, isRight, item, bNeedBtn, bCustomPos, bIsOther, otherItem);
            }
        });
    }

    /// <summary>
    /// Equipment tip kept at pos (beside an NPC dialog or a mission cell).
    /// </summary>
    public void ShowCustomPosCommonEquipTips(Vector3 pos, bool isRight, CItem item, UIItemCtrl fromInfo = null)
    {
        ShowCommonEquipTips(pos, isRight, item, false, true, fromInfo, false, null);
    }

    /// <summary>
    /// Two equipment tips side by side: the one clicked and the one worn in the same slot.
    /// </summary>
    public void ShowCommonEquipCompose(CItem item, CItem equipedItem)
    {
        if (item == null || equipedItem == null)
        {
            return;
        }
        PlayerDataPool.TipItem = item;
        UIManager.ShowUI(UIInfo.CommonEquipTips, delegate (bool bSuccess, object[] param)
        {
            CommonEquipTipsUILogic tip = bSuccess ? GetOpenUI<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips) : null;
            if (tip != null)
            {
                tip.InitCompose(item, equipedItem);
            }
        });
    }

    /// <summary>
    /// Beast (神兽) equipment tip; the item is the pool's TipShenShouEquipItem (or vItem), else the
    /// table row m_ShenShouEquipId, as the callers set it.
    /// </summary>
    public void ShowShenShouEquipTips(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped = false, int nUnitId = -1, WELTATROShenShouItem vItem = null)
    {
        UIManager.ShowUI(UIInfo.CommonEquipTips, delegate (bool bSuccess, object[] param)
        {
            CommonEquipTipsUILogic tip = bSuccess ? GetOpenUI<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips) : null;
            if (tip != null)
            {
                tip.InitShenShou(pos, isRight, bNeedBtn, bIsEquiped, nUnitId, vItem);
            }
        });
    }

    /// <summary>
    /// Two beast equipment tips: the worn one and the one clicked, with the equip button on the
    /// clicked one.
    /// </summary>
    public void ShowShenShouCompareTips(WELTATROShenShouItem equipedItem, WELTATROShenShouItem item, int nUnitId)
    {
        if (equipedItem == null || item == null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.TipPetEquipCompare, delegate (bool bSuccess, object[] param)
        {
            TipPetEquipCompare tip = bSuccess ? GetOpenUI<TipPetEquipCompare>(UIInfo.TipPetEquipCompare) : null;
            if (tip != null)
            {
                tip.InitCompare(equipedItem, item, nUnitId);
            }
        });
    }

    /// <summary>
    /// Combat pet (战宠) equipment tip; the item is the pool's TipCombatPetEquipItem, else the table
    /// row m_WarPetEquipId.
    /// </summary>
    public void ShowWarPetEquipTips(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped, int nUnitId, bool isHeChengUI = false)
    {
        UIManager.ShowUI(UIInfo.CommonEquipTips, delegate (bool bSuccess, object[] param)
        {
            CommonEquipTipsUILogic tip = bSuccess ? GetOpenUI<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips) : null;
            if (tip != null)
            {
                tip.InitWarPetEquip(pos, isRight, bNeedBtn, bIsEquiped, nUnitId, isHeChengUI);
            }
        });
    }

    /// <summary>
    /// Battle armour (战甲) tip; the item is vItem, else the pool's TipZhanJiaEquipItem, else the
    /// table row m_ZhanJiaEquipId. bOnlyShow shows it without any operation (a preview or a link).
    /// </summary>
    public void ShowZhanJiaEquipTips(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped, WELTATROShenWangEquip vItem, bool bOnlyShow)
    {
        UIManager.ShowUI(UIInfo.CommonEquipTips, delegate (bool bSuccess, object[] param)
        {
            CommonEquipTipsUILogic tip = bSuccess ? GetOpenUI<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips) : null;
            if (tip != null)
            {
                tip.InitZhanJia(pos, isRight, bNeedBtn && !bOnlyShow, bIsEquiped, vItem, bOnlyShow);
            }
        });
    }
    #endregion

    #region 劫缘
    /// <summary>
    /// Jie yuan piece tip (the piece is read from the pool's TipJieYuanItem). bShowGetPath: the
    /// piece tip always lists its decomposition instead of obtain paths.
    /// </summary>
    public void ShowCommonJieYuanTips(Vector3 pos, bool isRight, WELTATROJieYuanItemUnit itemUnit, bool bNeedBtn = false, bool bShowGetPath = false)
    {
        if (itemUnit == null)
        {
            return;
        }
        PlayerDataPool.TipJieYuanItem = itemUnit;
        UIManager.ShowUI(UIInfo.TipJieYuanItem, delegate (bool bSuccess, object[] param)
        {
            TipJieYuanItem tip = bSuccess ? GetOpenUI<TipJieYuanItem>(UIInfo.TipJieYuanItem) : null;
            if (tip != null)
            {
                tip.Init(itemUnit.Id, pos, isRight, bNeedBtn);
            }
        });
    }

    /// <summary>
    /// The piece clicked beside the worn piece of the same kind.
    /// </summary>
    public void ShowJieYuanCompose(WELTATROJieYuanItemUnit itemUnit, WELTATROJieYuanItemUnit equipedUnit, bool bNeedBtn, bool bShowGetPath)
    {
        if (itemUnit == null || equipedUnit == null)
        {
            return;
        }
        PlayerDataPool.TipJieYuanItem = itemUnit;
        UIManager.ShowUI(UIInfo.TipJieYuanEquipCompare, delegate (bool bSuccess, object[] param)
        {
            TipJieYuanEquipCompare tip = bSuccess ? GetOpenUI<TipJieYuanEquipCompare>(UIInfo.TipJieYuanEquipCompare) : null;
            if (tip != null)
            {
                tip.InitCompare(itemUnit, equipedUnit, bNeedBtn);
            }
        });
    }

    /// <summary>
    /// Essence (精华) tip.
    /// </summary>
    public void ShowJieYuanJingHuaTips(Vector3 pos, bool isRight, WELTATROJieYuanItemUnit itemUnit)
    {
        if (itemUnit == null)
        {
            return;
        }
        PlayerDataPool.TipJieYuanItem = itemUnit;
        UIManager.ShowUI(EUI.JieYuanJingHuaItemTips, delegate (bool bSuccess, object[] param)
        {
            JieYuanJingHuaItemTips tip = bSuccess ? GetOpenUI<JieYuanJingHuaItemTips>(EUI.JieYuanJingHuaItemTips) : null;
            if (tip != null)
            {
                tip.Init(pos, isRight, itemUnit);
            }
        });
    }
    #endregion

    #region 古神
    /// <summary>
    /// Old god (古神) item tip; the item and its cell are the pool's TipOldGodItem and GuShenItemCtrl.
    /// </summary>
    public void ToPopGuShenItemTip(Vector3 pos, bool isRight, bool bNeedBtn, bool bShowGetPath)
    {
        UIManager.ShowUI(GuShenItemTipUIId, delegate (bool bSuccess, object[] param)
        {
            TipGuShenItem tip = bSuccess ? GetOpenUI<TipGuShenItem>(GuShenItemTipUIId) : null;
            if (tip != null)
            {
                tip.Init(pos, isRight, bShowGetPath, bNeedBtn);
            }
        });
    }

    /// <summary>
    /// Old god equipment tip; the item is the pool's TipOldGodItem.
    /// </summary>
    public void ToPopGuShenEquipTip(Vector3 pos, bool isRight, bool bNeedBtn)
    {
        UIManager.ShowUI(UIInfo.TipGuShenEquip, delegate (bool bSuccess, object[] param)
        {
            TipGuShenEquip tip = bSuccess ? GetOpenUI<TipGuShenEquip>(UIInfo.TipGuShenEquip) : null;
            if (tip != null)
            {
                tip.Init(pos, isRight, bNeedBtn);
            }
        });
    }

    /// <summary>
    /// Old god diamond tip; the diamond is the pool's TipOldGodDiamondItem.
    /// </summary>
    public void ToPopGuShenDiamondEquipTip(Vector3 pos, bool isRight, bool bNeedBtn = false)
    {
        UIManager.ShowUI(UIInfo.TipGuShenDiamondEquip, delegate (bool bSuccess, object[] param)
        {
            TipGuShenDiamondEquip tip = bSuccess ? GetOpenUI<TipGuShenDiamondEquip>(UIInfo.TipGuShenDiamondEquip) : null;
            if (tip != null)
            {
                tip.Init(pos, isRight, bNeedBtn);
            }
        });
    }
    #endregion

    #region 技能
    /// <summary>
    /// Skill tip. nParam is the second id or level the kind needs: the blood mix id (BoolSkillTip),
    /// the skill level (DestinySkill, ShenWangDianFetterSkill) or the jiban id (StarSoulJiBan).
    /// strDesc is the unlock condition line of a passive skill. nLevel, bIsRight and bIsShop are
    /// not used by any kind: the skill tip places itself from pos and shows the owned level.
    /// </summary>
    public void ShowCommonSkillTips(SkillTipType eType, Vector3 pos, int nSkillId, int nParam = 0, int nLevel = 1, bool bIsRight = false, string strDesc = "", bool bIsShop = true)
    {
        if (eType == SkillTipType.WarPetPassiveSkill || eType == SkillTipType.WarPetRandomSkill)
        {
            ShowWarPetSkillTips(eType, pos, nSkillId, nParam, nLevel, bIsRight, strDesc);
            return;
        }
        UIManager.ShowUI(SkillTipsUIId, delegate (bool bSuccess, object[] param)
        {
            SkillTips tip = bSuccess ? GetOpenUI<SkillTips>(SkillTipsUIId) : null;
            if (tip == null)
            {
                return;
            }
            switch (eType)
            {
                case SkillTipType.PassiveSkill:
                    tip.InitPassiveSkill(pos, nSkillId, strDesc);
                    break;
                case SkillTipType.BoolSkillTip:
                    tip.InitBloodSkill(pos, nSkillId, nParam);
                    break;
                case SkillTipType.NormalSkill:
                case SkillTipType.NewSkillTips:
                    tip.InitNormalTips(pos, nSkillId);
                    break;
                case SkillTipType.DestinySkill:
                    tip.InitDestinyBloodSkill(pos, nSkillId, nParam);
                    break;
                case SkillTipType.ShenTongSkill:
                    tip.InitShenTongSkill(pos, nSkillId);
                    break;
                case SkillTipType.ShenWangDianFetterSkill:
                    tip.InitShenWangDianSkill(pos, nSkillId, nParam);
                    break;
                case SkillTipType.StarSoulJiBan:
                    tip.InitStarSoulJiBanSkill(pos, nSkillId, nParam);
                    break;
                case SkillTipType.StarSoulTip:
                    tip.InitStarSoulSkill(pos, nSkillId);
                    break;
                default:
                    LogModule.ErrorLog("ShowCommonSkillTips: no skill tip for " + eType);
                    UIManager.CloseUI(SkillTipsUIId);
                    break;
            }
        });
    }

    /// <summary>
    /// Tip of a destiny source slot (its tempering state) in the skill tip panel; from it the slot
    /// can be unlocked when bCanUnLock.
    /// </summary>
    public void ShowDestinyTemperTips(Vector3 pos, int nSelectId, int nIndex, bool bCanUnLock, bool bIsUnLock)
    {
        UIManager.ShowUI(SkillTipsUIId, delegate (bool bSuccess, object[] param)
        {
            SkillTips tip = bSuccess ? GetOpenUI<SkillTips>(SkillTipsUIId) : null;
            if (tip == null)
            {
                return;
            }
            tip.InitDestinyTemper(pos, nSelectId, nIndex, bCanUnLock, bIsUnLock);
        });
    }

    /// <summary>
    /// Combat pet skill tip (its own panel, so it can stand beside a skill tip).
    /// </summary>
    public void ShowWarPetSkillTips(SkillTipType eType, Vector3 pos, int nSkillId, int nParam, int nLevel, bool bIsRight, string strDesc)
    {
        UIManager.ShowUI(CombatPetSkillTipsUIId, delegate (bool bSuccess, object[] param)
        {
            SkillTips tip = bSuccess ? GetOpenUI<SkillTips>(CombatPetSkillTipsUIId) : null;
            if (tip == null)
            {
                return;
            }
            if (eType == SkillTipType.WarPetRandomSkill)
            {
                tip.InitWarPetRandomSkill(pos, nSkillId, strDesc);
            }
            else
            {
                tip.InitWarPetPassiveSkill(pos, nSkillId, strDesc);
            }
        });
    }

    /// <summary>
    /// Tip of a newly got skill: the caller gives no position, so it opens at the centre.
    /// </summary>
    public void ShowNewSkillTips(SkillTipType eType, int nSkillId)
    {
        ShowCommonSkillTips(eType, Vector3.zero, nSkillId);
    }

    /// <summary>
    /// Skill tip of a job change: the skill is described by its texts, not by an id.
    /// </summary>
    public void ShowChangeJobSkillTips(SkillTipType eType, Vector3 pos, string strName, string strIcon, string strDesc, string strCondition)
    {
        UIManager.ShowUI(SkillTipsUIId, delegate (bool bSuccess, object[] param)
        {
            SkillTips tip = bSuccess ? GetOpenUI<SkillTips>(SkillTipsUIId) : null;
            if (tip != null)
            {
                tip.InitChangeJobSkill(pos, strName, strIcon, strDesc, strCondition);
            }
        });
    }

    /// <summary>
    /// Holy spirit (圣灵) skill tip; bIsLock shows the skill as not yet unlocked.
    /// </summary>
    public void ShowShengLingSkillTips(SkillTipType eType, Vector3 pos, bool bIsLock, Tab_ShengLingSkill vData)
    {
        if (vData == null)
        {
            return;
        }
        UIManager.ShowUI(SkillTipsUIId, delegate (bool bSuccess, object[] param)
        {
            SkillTips tip = bSuccess ? GetOpenUI<SkillTips>(SkillTipsUIId) : null;
            if (tip != null)
            {
                tip.InitShengLingSkill(pos, bIsLock, vData);
            }
        });
    }
    #endregion

    #region 其他
    /// <summary>
    /// Buying several of one shop row at once: the panel asks the count and sends the buy.
    /// </summary>
    public void ShowBulkBuyTips(BulkBuyType eType, int nShopId, int nPrice, int nItemId, int nMaxNum)
    {
        UIManager.ShowUI(UIInfo.BulkBuyTip, delegate (bool bSuccess, object[] param)
        {
            BulkBuyTipsUILogic tip = bSuccess ? GetOpenUI<BulkBuyTipsUILogic>(UIInfo.BulkBuyTip) : null;
            if (tip != null)
            {
                tip.Init(eType, nShopId, nPrice, nItemId, nMaxNum);
            }
        });
    }

    /// <summary>
    /// The list of bag equipment that fits an empty slot of the equipment compound panel; the list
    /// puts the chosen one into the slot.
    /// </summary>
    public void ShowSelectListTips(EquipCompoundPanel panel, EquipItemInfo slot)
    {
        if (panel == null || slot == null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.EquipSelectListTips, delegate (bool bSuccess, object[] param)
        {
            EquipSelectListTips tip = bSuccess ? GetOpenUI<EquipSelectListTips>(UIInfo.EquipSelectListTips) : null;
            if (tip != null)
            {
                tip.Init(panel, slot);
            }
        });
    }

    /// <summary>
    /// The same list for an empty slot of the god outfit (神装) compound panel.
    /// </summary>
    public void ShowSelectShenZhuangListTips(RoleShenZhuangHeChengPanel panel, ShenZhuangHeChengItemInfo slot)
    {
        if (panel == null || slot == null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.EquipSelectListTips, delegate (bool bSuccess, object[] param)
        {
            EquipSelectListTips tip = bSuccess ? GetOpenUI<EquipSelectListTips>(UIInfo.EquipSelectListTips) : null;
            if (tip != null)
            {
                tip.InitShenZhuang(panel, slot);
            }
        });
    }
    #endregion
}
