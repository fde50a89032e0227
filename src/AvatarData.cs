/*
 * Holds the player's outfit collection on the client. Server records and config-table placeholders
 * for unowned outfits are kept in a dictionary by id and in a list in insertion order, and this
 * class changes both together. Init loads the server snapshot, AddUnGetAvatar then fills in
 * unowned outfits for the player's MenPai and sex, and UpdateAvatarUnit, DelAvatarUnit and
 * SetFittingStarLevelList apply later changes. Equipped ids are pushed into FittingManager, while
 * try-on ids are read back from it. The remaining methods combine this state with config tables,
 * the backpack, wing data and pet data to decide red points and decompose hints.
 */
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装扮数据
/// </summary>
public class AvatarData
{
    /// <summary>
    /// Keyed by AvatarUnit.Id. m_AvatarUnitLst holds the same objects, so an id is in the list
    /// exactly when it is a key here.
    /// </summary>
    private Dictionary<int, AvatarUnit> m_AvatarDict = new Dictionary<int, AvatarUnit>();
    private List<AvatarUnit> m_AvatarUnitLst = new List<AvatarUnit>();
    /// <summary>
    /// 新获得列表
    /// </summary>
    private List<int> m_GetNewAvatarList = new List<int>();

    /// <summary>
    /// Level and exp are plain stored values. Within this class only CanShowDecomposeRedPoint reads
    /// the level, to test whether a next Tab_PlayerSkinLevelUp row exists.
    /// </summary>
    private int m_AvatarLevel;
    private int m_AvatarExp;

    /// <summary>
    /// 所有装扮列表
    /// </summary>
    /// <returns></returns>
    public List<AvatarUnit> GetAvatarLst()
    {
        // Returns the live list rather than a copy. Adding or removing through it would let it
        // drift from m_AvatarDict.
        return m_AvatarUnitLst;
    }

    public Dictionary<int, AvatarUnit> GetAvatarDict()
    {
        return m_AvatarDict;
    }

    /// <summary>
    /// Try-on ids belong to FittingManager and are read fresh on every access; this class keeps no
    /// copy of them.
    /// </summary>
    public int TryClothId
    {
        get
        {
            return Singleton<FittingManager>.Instance.GetTryId(EFittingType.Cloth);
        }
    }

    public int TryWeaponId
    {
        get
        {
            return Singleton<FittingManager>.Instance.GetTryId(EFittingType.Weapon);
        }
    }

    public int TryHairId
    {
        get
        {
            return Singleton<FittingManager>.Instance.GetTryId(EFittingType.Hair);
        }
    }

    /// <summary>
    /// Each equip setter stores the id and also pushes it to FittingManager, so the two stay in
    /// step only when writes go through these properties. -1 is the value before Init runs.
    /// </summary>
    private int m_EquipClothId = -1;
    public int EquipClothId
    {
        get
        {
            return m_EquipClothId;
        }
        set
        {
            m_EquipClothId = value;
            Singleton<FittingManager>.Instance.SetEquipId(EFittingType.Cloth, m_EquipClothId);
        }
    }

    private int m_EquipWeapon = -1;
    public int EquipWeaponId
    {
        get
        {
            return m_EquipWeapon;
        }
        set
        {
            m_EquipWeapon = value;
            Singleton<FittingManager>.Instance.SetEquipId(EFittingType.Weapon, m_EquipWeapon);
        }
    }
    
    private int m_EquipHairId = -1;
    public int EquipHairId
    {
        get
        {
            return m_EquipHairId;
        }
        set
        {
            m_EquipHairId = value;
            Singleton<FittingManager>.Instance.SetEquipId(EFittingType.Hair, m_EquipHairId);
        }
    }

    public int AvatarLevel
    {
        get
        {
            return m_AvatarLevel;
        }
        set
        {
            m_AvatarLevel = value;
        }
    }

    public int AvatarExp
    {
        get
        {
            return m_AvatarExp;
        }
        set
        {
            m_AvatarExp = value;
        }
    }
    
    public int JumpFittingID = 0;
    /// <summary>
    /// A unit whose Id is already present is ignored, so the first unit added for an id wins. For
    /// example, if AddUnGetAvatar ran before Init, the owned server unit would be dropped and the
    /// placeholder kept.
    /// </summary>
    private void AddAvatarUnit(AvatarUnit vUnit)
    {
        if (!m_AvatarDict.ContainsKey(vUnit.Id))
        {
            m_AvatarDict.Add(vUnit.Id, vUnit);
            m_AvatarUnitLst.Add(vUnit);
        }
    }

    /// <summary>
    /// Sets the equipped ids first, which notifies FittingManager, then adds each server unit, then
    /// level and exp. Existing entries are not cleared, and for duplicate ids in the snapshot only
    /// the first is kept.
    /// </summary>
    public void Init(WELTATROAvatarData vAvatarData)
    {
        EquipClothId = vAvatarData.SelectModelId;
        EquipWeaponId = vAvatarData.SelectWeaponId;
        EquipHairId = vAvatarData.SelectHairId;

        for (int i = 0; i < vAvatarData.AvatarUnits.Count; i++)
        {
            WELTATROAvatarUnit vUnit = vAvatarData.AvatarUnits[i];
            AddAvatarUnit(new AvatarUnit(vUnit));
        }

        AvatarLevel = vAvatarData.AvatarLevel;
        AvatarExp = vAvatarData.AvatarExp;
    }

    public void SetLevelAndExp(int nLevel, int nExp)
    {
        AvatarLevel = nLevel;
        AvatarExp = nExp;
    }

    /// <summary>
    /// Adds a not-yet-owned placeholder for every Tab_PlayerSkinBase row whose id is absent and
    /// whose OccupationLimit and SexLimit match the player's MenPai and Sex. Call it after Init so
    /// that owned units already occupy their ids.
    /// </summary>
    public void AddUnGetAvatar()
    {
        List<Tab_PlayerSkinBase> _SkinBaseList = DataInstance<Tab_PlayerSkinBase>.Instance.ListData;
        for (int i = 0; i < _SkinBaseList.Count; i++)
        {
            if (!m_AvatarDict.ContainsKey(_SkinBaseList[i].ID))
            {
                Tab_PlayerSkinBase vSkinBase = _SkinBaseList[i];
                RoleAttrData dInfo = GameManager.gameManager.PlayerDataPool.AttrData;
                if (vSkinBase.OccupationLimit == dInfo.MenPai && vSkinBase.SexLimit == dInfo.Sex)
                {
                    AddAvatarUnit(new AvatarUnit(vSkinBase));
                }
            }
        }
    }

    /// <summary>
    /// Turns an owned unit back into a placeholder built from its table row; if no row exists, the
    /// id simply disappears. An unknown id does nothing.
    /// </summary>
    public void DelAvatarUnit(int nId)
    {
        if (m_AvatarDict.ContainsKey(nId))
        {
            RemoveAvatarUnit(nId);
            Tab_PlayerSkinBase vSkinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nId);
            if (vSkinBase != null)
            {
                AddAvatarUnit(new AvatarUnit(vSkinBase));
            }
        }
    }

    public AvatarUnit GetAvatarUnit(int nId)
    {
        AvatarUnit vUnit;
        if (m_AvatarDict.TryGetValue(nId, out vUnit))
        {
            return vUnit;
        }
        return null;
    }
    
    public AvatarUnit GetAvatarUnitByItemId(int nItemId)
    {
        // Maps an item id to an outfit id by clearing the last decimal digit and adding Sex - 1.
        // For example, item 12345 with Sex 2 gives 12340 + 1 = 12341.
        int nId = (nItemId / 10) * 10 + (GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1);
        AvatarUnit vUnit;
        if (m_AvatarDict.TryGetValue(nId, out vUnit))
        {
            return vUnit;
        }
        return null;
    }

    public AvatarUnit GetTryClothUnit()
    {
        return GetAvatarUnit(TryClothId);
    }

    public AvatarUnit GetTryWeaponUnit()
    {
        return GetAvatarUnit(TryWeaponId);
    }

    public AvatarPartUnit GetAvatarPartUnit(int nId, int nPartId)
    {
        AvatarUnit vUnit = GetAvatarUnit(nId);
        if (vUnit != null)
        {
            return vUnit.GetPartUnit(nPartId);
        }
        return null;
    }

    private void RemoveAvatarUnit(int nId)
    {
        AvatarUnit vUnit;
        if (m_AvatarDict.TryGetValue(nId, out vUnit))
        {
            m_AvatarDict.Remove(nId);
            m_AvatarUnitLst.Remove(vUnit);
        }
    }

    /// <summary>
    /// A known id is updated in place. An unknown id becomes a new owned unit and is offered to the
    /// new-outfit list, which keeps it only if it is a skin.
    /// </summary>
    public void UpdateAvatarUnit(WELTATROAvatarUnit vAvatarUnit)
    {
        int nId = vAvatarUnit.Id;
        if (m_AvatarDict.ContainsKey(nId))
        {
            m_AvatarDict[nId].UpdateAvatarUnit(vAvatarUnit);
        }
        else
        {
            AddAvatarUnit(new AvatarUnit(vAvatarUnit));
            AddGetNewAvatar(vAvatarUnit.Id);

        }
    }

    public List<AvatarColorInfo> GetUIAvatarInfo()
    {
        // Builds one AvatarColorInfo per try-on slot, in cloth, weapon, hair order, and skips any
        // slot whose id is not in the collection, so the list holds zero to three entries. The
        // list comes from MyListPool.
        List<AvatarColorInfo> vList = MyListPool<AvatarColorInfo>.Get();

        FillAvatarInfo(vList, Singleton<FittingManager>.Instance.GetTryId(EFittingType.Cloth));
        FillAvatarInfo(vList, Singleton<FittingManager>.Instance.GetTryId(EFittingType.Weapon));
        FillAvatarInfo(vList, Singleton<FittingManager>.Instance.GetTryId(EFittingType.Hair));

        return vList;
    }

    private void FillAvatarInfo(List<AvatarColorInfo> vList, int nId)
    {
        AvatarUnit vUnit;
        if (m_AvatarDict.TryGetValue(nId, out vUnit))
        {
            // Needs a Tab_PlayerSkinBase row for the unit's id to read ModelID. Parts with a null
            // entry are skipped, and the rest copy PartId and Color in dictionary order.
            var vBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vUnit.Id);
            AvatarColorInfo vAvatarColorInfo = new AvatarColorInfo();
            vAvatarColorInfo.ModelId = vBase.ModelID;
            foreach (int nPartId in vUnit.DictAvatarParts.Keys)
            {
                AvatarPartUnit vColorUnit = vUnit.DictAvatarParts[nPartId];
                if (vColorUnit != null)
                {
                    AvatarPart vAvatarPart = new AvatarPart();
                    vAvatarPart.PartId = vColorUnit.PartId;
                    vAvatarPart.Color = vColorUnit.Color;
                    vAvatarColorInfo.Part.Add(vAvatarPart);
                }
            }
            vList.Add(vAvatarColorInfo);
        }
    }

    public void Reset()
    {
        // Keeps every unit but discards unsent color edits, because each part's CleanUp restores
        // its last synced selection and color.
        foreach (int nId in m_AvatarDict.Keys)
        {
            AvatarUnit vUnit = m_AvatarDict[nId];
            if (vUnit != null)
            {
                vUnit.CleanUp();
            }
        }
    }
    #region 新获得的外观
    /// <summary>
    /// 是否有新获得的外观
    /// </summary>
    public bool CanShowNewAvatarRedPoint()
    {
        if (m_GetNewAvatarList.Count > 0)
        {
            return true;
        }
        return false;
    }

    public void RemoveGetNewAvatar(int nId)
    {
        if (m_GetNewAvatarList.Contains(nId))
        {
            m_GetNewAvatarList.Remove(nId);
        }
    }

    public void AddGetNewAvatar(int nId)
    {
        // Records only ids whose Tab_FittingBase row exists and has Type Skin, and records each id
        // at most once.
        Tab_FittingBase vSkinBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
        if (vSkinBase == null)
        {
            return;
        }

        if (vSkinBase.Type != (byte)EFashionType.Skin)  //目前只要皮肤，不用发型 
        {
            return;
        }

        if (!m_GetNewAvatarList.Contains(nId))
        {
            m_GetNewAvatarList.Add(nId);
        }
    }
    public bool IsGetNewAvatar(int nId)
    {
        return m_GetNewAvatarList.Contains(nId);
    }

    public bool CanShowGetNewAvatarRedPoint(int nType)
    {
        // True when any new id's Tab_FittingBase Type equals nType; ids with no table row are
        // skipped.
        for (int i = 0; i < m_GetNewAvatarList.Count; i++)
        {
            Tab_FittingBase vSkinBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(m_GetNewAvatarList[i]);
            if (vSkinBase != null)
            {
                if (nType != vSkinBase.Type)
                {
                    continue;
                }

                return true;
            }
        }
        return false;
    }

    #endregion
    public bool CanShowDecomposeRedPoint()
    {
        // There is no red point once no Tab_PlayerSkinLevelUp row exists for AvatarLevel + 1.
        // Otherwise the first backpack item that passes CanDecomposeItem in red-point mode
        // decides.
        if (Garrevex.DataInstance<Garrevex.Tab_PlayerSkinLevelUp>.Instance.GetDataById(AvatarLevel + 1) == null)//已经满级
        {
            return false;
        }

        List<CItem> vList = GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items;
        for (int i = 0; i < vList.Count; i++)
        {
            CItem vCItem = vList[i];
            //让红点与提示公用一个条件
            if (CanDecomposeItem(vCItem, true))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanDecomposeItem(Games.Item.CItem vItem, bool bIsForRedPoint)
    {
        // Red-point mode checks only skin, wing and mount items. Hint mode (bIsForRedPoint false)
        // also accepts wing and pet-mount transmog items and mount transform cards. The checks run
        // in order, and the first match returns true.
        if (vItem.m_vItemInfo == null && vItem.GetCommonItemTab == null)
        {
            return false;
        }
        //可以分解的物品类型要留意(目前有：皮肤、翅膀、坐骑对应的道具、外观按提示分解)
        if (vItem.m_vItemInfo.UseLogicId == (int)Garrevex.EItemLogic.Skin) //皮肤(只有时效到期才显示红点)
        {
            // A skin item counts when its mapped outfit is in the collection with a negative
            // ExpireTime, which the AvatarUnit field comment marks as permanent (-1).
            var item = GetAvatarUnitByItemId(vItem.ItemId);
            if (item != null && item.ExpireTime < 0)
            {
                return true;
            }
        }
        if (vItem.m_vItemInfo.UseLogicId == (int)Garrevex.EItemLogic.Wing) //翅膀
        {
            // The wing lookup uses the item id with its last digit cleared, without the sex offset
            // used for skins; for example, 45678 becomes 45670.
            WELTATROWingUnit vWingUnit = GameManager.gameManager.PlayerDataPool.m_wingData.GetWingUnit(vItem.ItemId / 10 * 10);
            if (vWingUnit != null && vWingUnit.ExpireTime < 0) //理论上，应该是不存在种情况， 预防服务器没有修改返回
            {
                return true;
            }
        }
        // A mount item counts when pet data reports the mount named by its UseParam as active.
        if (vItem.m_vItemInfo.UseLogicId == (int)Garrevex.EItemLogic.Mount && GameManager.gameManager.PlayerDataPool.m_PetData.IsActiveMount(vItem.m_vItemInfo.UseParam))//坐骑（只有时效到期才显示红点)
        {
            return true;
        }

        #region 提示处理
        if (!bIsForRedPoint)
        {
            if (vItem.m_vItemInfo.UseLogicId == (int)Garrevex.EItemLogic.WingTransmog || vItem.m_vItemInfo.UseLogicId == (int)Garrevex.EItemLogic.PetMountTransmog) //外观
            {
                return true;
            }
            if (vItem.m_vItemInfo.UseLogicId == (int)Garrevex.EItemLogic.MountTransform) //坐骑变身卡
            {
                return true;
            }
        }

        #endregion
        return false;
    }

    //分解道具界面， 对应到道具列表的哪一列
    public int GetTabFakeObjIndexByMenPai()
    {
        // Maps MenPai, and for XueQiong and JinYao also sex, to a column 0–5 of the material
        // lists: DuanLang 0, SongHuai 1, XueQiong 2 male / 3 female, JinYao 4 male / 5 female. Any
        // other MenPai falls back to 0. CheckFittingLevelUpRedPoint indexes UpdateItemList and
        // UpdateItemNumList with it.
        switch (Singleton<ObjManager>.Instance.MainPlayer.MenPai)
        {
            case (int)Garrevex.EOccupationType.DuanLang:
                return 0;
            case (int)Garrevex.EOccupationType.SongHuai:
                return 1;
            case (int)Garrevex.EOccupationType.XueQiong:
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (byte)ESexFilter.EFS_MALE) //男
                        return 2;
                    else
                        return 3;
                }
            case (int)Garrevex.EOccupationType.JinYao:
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (byte)ESexFilter.EFS_MALE) //男
                        return 4;
                    else
                        return 5;
                }
            default:
                return 0;
        }
    }

    /// <summary>
    /// 检测戎药套装觉醒是否可激活
    /// </summary>
    /// <returns></returns>
    public bool CheckRongYaoAwakeRedPoint()
    {
        // Returns false before the main player exists, since the column index reads
        // MainPlayer.MenPai.
        if (Singleton<ObjManager>.Instance.MainPlayer == null)
            return false;
        List<WELTATROWuShuangSuit> WuShuangSuitDataArry = GameManager.gameManager.PlayerDataPool.RongYaoAwakeData;
        for (int n = 0; n < WuShuangSuitDataArry.Count; n++)
        {
            Tab_RongYaoCollectionAwake vBase = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(WuShuangSuitDataArry[n].BaseID);
            bool bIsCanUp = false;
            // A suit with SuitID 0 is not yet awakened and is checked against the base row's
            // AwakeItemList. A positive SuitID is checked against the Tab_RongYaoCollectionUpdate
            // row of that id. The starting id is Id * 100 + 1; for example, base 7 gives 701.
            int iSuitId = vBase.Id * 100 + 1;
            if (WuShuangSuitDataArry[n].SuitID > 0)
            {
                bIsCanUp = true;
                iSuitId = WuShuangSuitDataArry[n].SuitID;
            }
            // A suit whose id equals Id * 100 + 6 (706 for base 7) is skipped and never raises the
            // red point.
            if (iSuitId == vBase.Id * 100 + 6)
                continue;
            if (bIsCanUp)
            {
                Tab_RongYaoCollectionUpdate vUpdateBase = DataInstance<Tab_RongYaoCollectionUpdate>.Instance.GetDataById(iSuitId);
                if (vUpdateBase != null)
                {
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vUpdateBase.UpdateItemList[RongYaoAwakeGetTabFakeObjIndexByMenPai()]) >=
                    vUpdateBase.UpdateItemNumList[RongYaoAwakeGetTabFakeObjIndexByMenPai()])
                        return true;
                }
            }
            else
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vBase.AwakeItemList[RongYaoAwakeGetTabFakeObjIndexByMenPai()]) >= vBase.AwakeItemNumList[RongYaoAwakeGetTabFakeObjIndexByMenPai()])
                    return true;
            }
        }
        return false;
    }

    //戎药套装觉醒界面， 对应到道具列表的哪一列
    public int RongYaoAwakeGetTabFakeObjIndexByMenPai()
    {
        // Same mapping as GetTabFakeObjIndexByMenPai, here used as the column into the RongYao
        // awake and update material lists.
        switch (Singleton<ObjManager>.Instance.MainPlayer.MenPai)
        {
            case (int)Garrevex.EOccupationType.DuanLang:
                return 0;
            case (int)Garrevex.EOccupationType.SongHuai:
                return 1;
            case (int)Garrevex.EOccupationType.XueQiong:
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (byte)ESexFilter.EFS_MALE) //男
                        return 2;
                    else
                        return 3;
                }
            case (int)Garrevex.EOccupationType.JinYao:
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (byte)ESexFilter.EFS_MALE) //男
                        return 4;
                    else
                        return 5;
                }
            default:
                return 0;
        }
    }
    #region 外观升星

    public void SetFittingStarLevelList(GC_FittingLevelUp_Ret vMsg)
    {
        // Ignored when the message is null or names an outfit not in the collection; otherwise the
        // three star fields are overwritten.
        if (vMsg == null)
        {
            return;
        }
        var unit = GetAvatarUnit(vMsg.AvatarId);
        if (unit == null)
        {
            return;
        }
        unit.LevelUpId = vMsg.LevelID;
        unit.SmallLevel = vMsg.SmallLevel;
        unit.SmallTotalLevel = vMsg.SmallTotalLevel;
    }

    //星级id， 小等级， 小总等级
    public int GetAvatarStarLevelId(int nId, int nFittingType, out int nSmallLevel, out int nSmallTotalLevel)
    {
        // Takes the values from the source that matches nFittingType: the collection for cloth,
        // weapon and hair, wing data for wings, and pet data for mounts. Any other type leaves all
        // three values at 0.
        int nLevelId = 0;
        nSmallLevel = 0;
        nSmallTotalLevel = 0;
        switch ((EFittingType)nFittingType)
        {
            case EFittingType.Cloth:
            case EFittingType.Weapon:
            case EFittingType.Hair:
                {
                    var unit = GetAvatarUnit(nId);
                    if (unit != null)
                    {
                        nLevelId = unit.LevelUpId;
                        nSmallLevel = unit.SmallLevel;  //小等级
                        nSmallTotalLevel = unit.SmallTotalLevel;
                    }
                    break;
                }
            case EFittingType.Wing:
                {
                    nLevelId = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnitLevelUpId(nId);
                    nSmallLevel = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnitSmallLevel(nId);
                    nSmallTotalLevel = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnitSmallTotalLevel(nId);
                    break;
                }
            case EFittingType.Mount:
                {
                    nLevelId = GameManager.gameManager.PlayerDataPool.PetData.GetPetUnitLevelUpId(nId);
                    nSmallLevel = GameManager.gameManager.PlayerDataPool.PetData.GetWingUnitSmallLevel(nId);
                    nSmallTotalLevel = GameManager.gameManager.PlayerDataPool.PetData.GetWingUnitSmallTotalLevel(nId);
                    break;
                }
        }
        //没开启的外观
        if (nLevelId <= 0)
        {
            // A non-positive level id falls back to the base row's LevelID * 100; for example,
            // LevelID 3 gives 300. The small levels keep whatever values were found.
            Tab_FittingBase vTab_FittingBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
            if (vTab_FittingBase != null)
            {
                nLevelId = vTab_FittingBase.LevelID * 100;  //没有整数星
            }
        }
        return nLevelId;
    }
    /// <summary>
    /// 判断外观是否满级
    /// </summary>
    public bool IsAvatarStarMaxLevel(int nLevelId, int nSmallLevel)
    {
        // Max means the small level has reached this row's MaxLevel and no row nLevelId + 1
        // follows. For example, id 305 with MaxLevel 10 and small level 10 is max only if 306 is
        // absent. An unknown id counts as not max.
        Garrevex.Tab_FittingLevelUp vTab_FittingLevelUp = DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(nLevelId);
        if (vTab_FittingLevelUp == null)
        {
            return false;
        }
        if (nSmallLevel == vTab_FittingLevelUp.MaxLevel && DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(nLevelId + 1) == null) //小等级等于最大 且 没有星级
        {
            return true;
        }
        return false;
    }

    public bool CheckFittingRedPoint()
    {
        // Walks every Tab_FittingType and stops at the first type that has a red point.
        List<Tab_FittingType> typeIds = DataInstance<Tab_FittingType>.Instance.ListData;

        for (int i = 0; i < typeIds.Count; i++)
        {
            if (CheckFittingTypeRedPoint(typeIds[i].Type))
            {
                return true;
            }
        }
        return false;
    }
    

    public bool CheckFittingTypeRedPoint(int type)
    {
        if (DataOpt.TypeToFilttingBaseDict.ContainsKey(type))
        {
            List<Tab_FittingBase> vTab_FittingList = DataOpt.TypeToFilttingBaseDict[type];
            for (int i = 0; i < vTab_FittingList.Count; i++)
            {
                Tab_FittingBase vTab_FittingBase = vTab_FittingList[i];

                // Skips null rows, rows that fail FittingTool.IsOccupationLimit, rows whose Type
                // differs from the key, and rows with Appearance false.
                if (vTab_FittingBase != null && !FittingTool.IsOccupationLimit(vTab_FittingBase) && vTab_FittingBase.Type == type && vTab_FittingBase.Appearance)
                {
                    if (CheckFittingLevelUpRedPoint(vTab_FittingBase.Id))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    //是否可以升级
    public bool CheckFittingLevelUpRedPoint(int nId)
    {
        Tab_FittingBase vTab_FittingBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
        if (vTab_FittingBase == null)
        {
            return false;
        }
        int smallLevel = 0;
        int smallTotalLevel = 0;
        int levelId = GetAvatarStarLevelId(nId, vTab_FittingBase.Type, out smallLevel, out smallTotalLevel);
        // A smallTotalLevel of 0 or less is treated as locked, so the check is whether the unlock
        // items are in the backpack. Otherwise the check is whether the materials for the current
        // star row are.
        if (smallTotalLevel <= 0)  //是否开启外观功能
        {
            if (vTab_FittingBase.Type == (int)EFittingType.Wing)
            {
                Garrevex.Tab_WingTransmog vTab_WingTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nId);
                // Wings unlock by item only when UnlockType is 1, and UnLockItemNum gives the
                // required count.
                if (vTab_WingTransmog != null && vTab_WingTransmog.UnlockType == 1)
                {
                    int nItemNeedNum = vTab_WingTransmog.UnLockItemNum;
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab_WingTransmog.UnLockItemId) >= nItemNeedNum)
                    {
                        return true;
                    }
                }
            }
            else if (vTab_FittingBase.Type == (int)EFittingType.Mount)
            {
                Garrevex.Tab_PetMount vTab_PetMount = DataInstance<Tab_PetMount>.Instance.GetDataById(nId);
                // Mounts unlock by item only when UnLockType is 2, with UnLockParam as the item id
                // and UnLockParamSec as the count.
                if (vTab_PetMount != null && vTab_PetMount.UnLockType == 2)
                {
                    int nItemNeedNum = vTab_PetMount.UnLockParamSec;
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab_PetMount.UnLockParam) >= nItemNeedNum)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Cloth, weapon and hair need one UnLockItemId item in the backpack.
                Garrevex.Tab_PlayerSkinBase vTab_PlayerSkinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nId);
                if (vTab_PlayerSkinBase != null)
                {
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab_PlayerSkinBase.UnLockItemId) >= 1)
                    {
                        return true;
                    }
                }
            }
        }
        else
        {
            if (!IsAvatarStarMaxLevel(levelId, smallLevel))
            {
                Garrevex.Tab_FittingLevelUp vTab_FittingLevelUp = DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(levelId);
                if (vTab_FittingLevelUp == null)
                {
                    return false;
                }
                // The material column depends on MenPai and sex, as mapped by
                // GetTabFakeObjIndexByMenPai.
                int nIndex = GetTabFakeObjIndexByMenPai();
                int MaterialId = vTab_FittingLevelUp.UpdateItemList[nIndex];
                int MaterialNum = vTab_FittingLevelUp.UpdateItemNumList[nIndex];
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(MaterialId) >= MaterialNum)
                {
                    return true;
                }
            }
        }
        return false;
    }
    #endregion
}
