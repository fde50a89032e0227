/*
 * Builds ownership records for appearance items (clothes, weapons, hair, wings, team ships,
 * mounts) from the player's data pool. It also checks whether an item or a dye color can be used
 * by the current character, and tints character models through Unity material property blocks.
 * Colors arrive either as AvatarColorInfo lists matched by model id or as Tab_CharModel rows. The
 * Get*MaterialList helpers walk a GameObject's renderers, skip effect objects and sort the
 * renderers into body, weapon and hair groups. The color methods then write shader properties
 * through one shared MaterialPropertyBlock. Colors are packed ints holding 0xRRGGBB in the low
 * three bytes.
 */
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ownership snapshot of one appearance item for the UI: its id, its expiry or remaining time,
/// whether it is currently worn, and a selection flag that only callers set.
/// </summary>
public class FittingNode
{
    public int Id { set; get; }
    public long Time { set; get; }
    public bool IsEquip { set; get; }
    /// <summary>
    /// An item counts as not obtained only when Time is exactly 0. CreateFittingNode leaves 0 when
    /// the player holds no unit, and uses -1 for an activated mount so that the mount reads as
    /// obtained.
    /// </summary>
    public bool UnGet { get { return Time == 0; } }
    public bool IsSelect { set; get; }

    /// <summary>
    /// IsSelect is not a constructor argument and starts false.
    /// </summary>
    public FittingNode(int nId, long lTime, bool bIsEquip)
    {
        Id = nId;
        Time = lTime;
        IsEquip = bIsEquip;
    }

    /// <summary>
    /// Copies all four fields, including IsSelect, so the source node's selection state replaces
    /// this one's.
    /// </summary>
    public void Update(FittingNode vFittingNode)
    {
        Id = vFittingNode.Id;
        Time = vFittingNode.Time;
        IsEquip = vFittingNode.IsEquip;
        IsSelect = vFittingNode.IsSelect;
    }
}

public class FittingTool
{
    /// <summary>
    /// Finds the item's type in Tab_FittingBase and reads ownership from the matching part of the
    /// player data pool. For cloth, weapon and hair, Time is the avatar unit's ExpireTime, and the
    /// item is worn when its id equals that slot's equipped id; wings work the same way through
    /// WingData. Unknown ids, unlisted types and missing units give a node with Time 0 that is not
    /// equipped.
    /// </summary>
    public static FittingNode CreateFittingNode(int nFittingId)
    {
        Tab_FittingBase vTabFittingBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nFittingId);

        int nId = nFittingId;
        long lTime = 0;
        bool bIsEquip = false;
        if (vTabFittingBase != null)
        {
            switch ((EFittingType)vTabFittingBase.Type)
            {
                case EFittingType.Cloth:
                    AvatarUnit mClothUnit = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarUnit(nFittingId);
                    if (mClothUnit != null)
                    {
                        lTime = mClothUnit.ExpireTime;
                        bIsEquip = GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId == nFittingId;
                    }
                    break;
                case EFittingType.Weapon:
                    AvatarUnit mWeaponUnit = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarUnit(nFittingId);
                    if (mWeaponUnit != null)
                    {
                        lTime = mWeaponUnit.ExpireTime;
                        bIsEquip = GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId == nFittingId;
                    }                    
                    break;
                case EFittingType.Hair:
                    AvatarUnit mHairUnit = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarUnit(nFittingId);
                    if (mHairUnit != null)
                    {
                        lTime = mHairUnit.ExpireTime;
                        bIsEquip = GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId == nFittingId;
                    }
                    break;
                case EFittingType.Wing:
                    WELTATROWingUnit mWingUnit = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnit(nFittingId);
                    if (mWingUnit != null)
                    {
                        lTime = mWingUnit.ExpireTime;
                        bIsEquip = GameManager.gameManager.PlayerDataPool.WingData.WingId == nFittingId;                        
                    }
                    break;
                case EFittingType.TeamShip:

                    // Team ships take Time straight from GetLeftTime, with no unit lookup first.
                    lTime = GameManager.gameManager.PlayerDataPool.TeamShipData.GetLeftTime(nFittingId);
                    bIsEquip = GameManager.gameManager.PlayerDataPool.TeamShipData.SelectedId == nFittingId;
                    break;
                case EFittingType.Mount:
                    if (GameManager.gameManager.PlayerDataPool.PetData.IsActiveMount(nFittingId))
                    {
                        // An activated mount carries no expiry here; -1 marks it as owned, because
                        // UnGet tests only for 0.
                        lTime = -1;
                        bIsEquip = GameManager.gameManager.PlayerDataPool.PetData.SelMountIdx == nFittingId;
                    }                    
                    break;
            }
        }

        return new FittingNode(nId, lTime, bIsEquip);
    }

    /// <summary>
    /// 是否符合当前角色的--门派
    /// </summary>
    public static bool IsOccupationLimit(Tab_FittingBase vFittingBase)
    {
        // Returns true when the item must be held back for this character. That covers a wing
        // flagged IsShowAfterGetting that the player does not own, a mount flagged IsActiveShow
        // that is not activated, and a skin whose table row is missing or whose occupation or sex
        // limit differs from the player's. A null row and every other type return false.
        if (vFittingBase != null)
        {
            EFittingType eFittingType = (EFittingType)vFittingBase.Type;
            if (eFittingType == EFittingType.Wing)
            {//-翅膀类型
                Tab_WingTransmog tabWingTranmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(vFittingBase.Id);
                if (tabWingTranmog != null && tabWingTranmog.IsShowAfterGetting
                    && GameManager.gameManager.PlayerDataPool.WingData.GetWingUnit(vFittingBase.Id) == null)
                {
                    return true;
                }
            }
            else if (eFittingType == EFittingType.Mount)
            {//-坐骑类型
                Tab_PetMount tabPetMount = DataInstance<Tab_PetMount>.Instance.GetDataById(vFittingBase.Id);
                if (tabPetMount != null && tabPetMount.IsActiveShow && !GameManager.gameManager.PlayerDataPool.PetData.IsActiveMount(vFittingBase.Id))
                {
                    return true;
                }
            }
            else if (eFittingType == EFittingType.Cloth || eFittingType == EFittingType.Weapon || eFittingType == EFittingType.Hair)
            {//-皮肤（衣服、武器。毛发）
                // Skins are looked up by TypeID, whereas wings and mounts use the fitting Id
                // itself.
                Tab_PlayerSkinBase tabPlayerSkinbase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vFittingBase.TypeID);
                if (tabPlayerSkinbase != null)
                {
                    // Both limits must match. For example, a row whose OccupationLimit equals the
                    // player's MenPai but whose SexLimit differs still returns true.
                    if (tabPlayerSkinbase.OccupationLimit != GameManager.gameManager.PlayerDataPool.AttrData.MenPai)
                    {
                        return true;
                    }
                    else if (tabPlayerSkinbase.SexLimit != GameManager.gameManager.PlayerDataPool.AttrData.Sex)
                    {
                        return true;
                    }
                }
                else
                {   //-表中没找到，则不允许穿
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 是否有染色药部件
    /// </summary>
    public static bool IsHaveDyePart(int nId)
    {
        // True only for cloth, weapon or hair rows whose skin entry has a first PartColorIDList
        // value other than -1; the code reads -1 in that slot as having no dye part. A missing
        // fitting row, another type or a missing skin row give false.
        Tab_FittingBase vFBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
        if (vFBase != null)
        {
            if (vFBase.Type == (int)EFittingType.Cloth || vFBase.Type == (int)EFittingType.Weapon || vFBase.Type == (int)EFittingType.Hair)
            {
                Tab_PlayerSkinBase tabPlayerSkinbase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vFBase.TypeID);
                if (tabPlayerSkinbase != null)
                {
                    return tabPlayerSkinbase.PartColorIDList[0] != -1;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Decides from the color row's LimitType whether the color can be chosen. Level and realm
    /// types compare the player's level with LimitValue inclusively. The mission type treats
    /// LimitValue as a mission id that must be done, and the default type is always open. A missing
    /// row or any other LimitType returns false. For example, with a level type and LimitValue 30,
    /// a level-30 player passes and a level-29 player does not.
    /// </summary>
    public static bool CheckColorUnLocked(int nColorId)
    {
        Tab_PlayerSkinColor vPlayerSkinColor = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(nColorId);

        if (vPlayerSkinColor != null)
        {
            switch ((EAvatarColorOpenType)vPlayerSkinColor.LimitType)
            {
                case EAvatarColorOpenType.EAvatar_Level:
                    return GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= vPlayerSkinColor.LimitValue;

                case EAvatarColorOpenType.EAvatar_Realm:
                    return GameManager.gameManager.PlayerDataPool.RealmData.Level >= vPlayerSkinColor.LimitValue;

                case EAvatarColorOpenType.EAvatar_Mission:
                    return GameManager.gameManager.MissionManager.IsMissionHaveDone(vPlayerSkinColor.LimitValue);

                case EAvatarColorOpenType.EAvatar_Default:
                    return true;
            }
        }
        
        return false;
    }
    
    /// <summary>
    /// One block shared by every tinting method. Each use first reads the target renderer's current
    /// block into it, so values written for one renderer are not carried over to the next.
    /// </summary>
    private static MaterialPropertyBlock m_prop = new MaterialPropertyBlock();

    /// <summary>
    /// 染普通NPC的模型
    /// </summary>
    public static void ChangeNpcModelColor(GameObject vGameObject, int nModelId)
    {
        // Tints a model from its Tab_CharModel row. DeyColorList slots 0 and 1 feed _Dey1 and
        // _Dey2 on every body renderer, slot 5 feeds _Dey1 on the fourth body renderer, and slot 2
        // sets the rim and Fresnel colors. -1 in a slot leaves that property untouched. Renderers
        // are gathered with isPlayer false, so body renderers without SetSkinRenderType are
        // accepted when their parent is named Model.
        var data = DataInstance<Tab_CharModel>.Instance.GetDataById(nModelId);
        if (data != null)
        {
            // Renderers are collected only if at least one of the two groups is configured: dye in
            // slot 0 or glow in slot 2.
            if (data.DeyColorList[0] != -1 || data.DeyColorList[2] != -1)
            {
                List<Renderer> rendererList = new List<Renderer>();
                GetBodyMaterialList(vGameObject, rendererList, false);

                if (data.DeyColorList[0] != -1 && data.DeyColorList.Count >= 3)
                {
                    // Slot 1 is written whenever slot 0 is set, without its own -1 check.
                    for (int i = 0; i < 2; i++)
                    {
                        Color color = ConvetIntToColor(data.DeyColorList[i]);
                        // i = 0 writes _Dey1 from slot 0, and i = 1 writes _Dey2 from slot 1, on
                        // every body renderer.
                        string strDeyName = string.Format("_Dey{0}", i + 1);
                        for (int j = 0; j < rendererList.Count; j++)
                        {
                            if (null != rendererList[j])
                            {
                                rendererList[j].GetPropertyBlock(m_prop);
                                m_prop.SetColor(strDeyName, color);
                                rendererList[j].SetPropertyBlock(m_prop);
                            }
                        }
                    }
                    //--武器
                    if (rendererList.Count >= 4)
                    {
                        // The weapon color goes only to index 3 of the body list, whose order
                        // comes from GetComponentsInChildren. With fewer than four body renderers
                        // this step is skipped.
                        int weaponColor = data.DeyColorList[5];
                        if (weaponColor != -1)
                        {
                            Color tWeaponColor = ConvetIntToColor(weaponColor);
                            rendererList[3].GetPropertyBlock(m_prop);
                            m_prop.SetColor(ShaderProp.Dey1, tWeaponColor);
                            rendererList[3].SetPropertyBlock(m_prop);
                        }
                    }
                    
                }
                if (data.DeyColorList[2] != -1)
                {
                    Color color = ConvetIntToColor(data.DeyColorList[2]);
                    for (int i = 0; i < rendererList.Count; ++i)
                    {
                        if (null != rendererList[i])
                        {
                            rendererList[i].GetPropertyBlock(m_prop);
                            m_prop.SetColor(ShaderProp.RimbColor, color);
                            m_prop.SetColor(ShaderProp.FresnelColor, color);

                            // A FresnelPower or FresnelSize of -1 keeps whatever the renderer's
                            // block already holds.
                            if (data.FresnelPower != -1)
                            {
                                m_prop.SetFloat(ShaderProp.FresnelPower, data.FresnelPower);
                            }

                            if (data.FresnelSize != -1)
                            {
                                m_prop.SetFloat(ShaderProp.FresnelSize, data.FresnelSize);
                            }
                            rendererList[i].SetPropertyBlock(m_prop);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// NPC血气开启，改变颜色，外发光调试
    /// </summary>
    public static void ChangePlayerBloodAwakenColor(GameObject obj, int nModelId)
    {
        // Sets only the Fresnel color, power and size, taking the color from slot 2 of
        // DeyColorList. Renderers are gathered with isPlayer true, so only those tagged Body by
        // SetSkinRenderType change. Unlike ChangeNpcModelColor, power and size are written here
        // even when they are -1.
        var data = DataInstance<Tab_CharModel>.Instance.GetDataById(nModelId);
        if (data != null)
        {
            List<Renderer> rendererList = new List<Renderer>();
            GetBodyMaterialList(obj, rendererList, true);
            int color1 = data.DeyColorList[2];
            // With no glow color configured nothing is changed, although the renderers have
            // already been collected.
            if (color1 == -1) { return; }
            Color color = ConvetIntToColor(color1);
            for (int i = 0; i < rendererList.Count; ++i)
            {
                if (null != rendererList[i] && (rendererList[i] != null))
                {
                    rendererList[i].GetPropertyBlock(m_prop);
                    m_prop.SetColor(ShaderProp.FresnelColor, color);
                    m_prop.SetFloat(ShaderProp.FresnelPower, data.FresnelPower);
                    m_prop.SetFloat(ShaderProp.FresnelSize, data.FresnelSize);
                    rendererList[i].SetPropertyBlock(m_prop);
                }
            }
        }
    }

    /// <summary>
    /// 修改Self玩家武器颜色
    /// </summary>
    public static void ChangePlayerWeaponColor(FakeObject vFakeObj, int nWeaponId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        // The weapon is searched under the mount object when the fake object is mounted, otherwise
        // under the fake model; a null fake object does nothing.
        if (vFakeObj != null)
        {
            if (vFakeObj.MountObj != null)
            {
                ChangePlayerWeaponModelColor(vFakeObj.MountObj.gameObject, nWeaponId, vAvatarColorInfos);
            }
            else
            {
                ChangePlayerWeaponModelColor(vFakeObj.FakeObjModel.gameObject, nWeaponId, vAvatarColorInfos);
            }
        }
    }

    /// <summary>
    /// 修改Self玩家武器颜色
    /// </summary>
    public static void ChangePlayerWeaponColor(Obj_OtherPlayer vOtherPlayer, int nWeaponId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        // Picks the root the same way for another player's object; vOtherPlayer itself is
        // dereferenced without a null test.
        if (vOtherPlayer.MountObj != null)
        {
            ChangePlayerWeaponModelColor(vOtherPlayer.MountObj.gameObject, nWeaponId, vAvatarColorInfos);
        }
        else
        {
            ChangePlayerWeaponModelColor(vOtherPlayer.gameObject, nWeaponId, vAvatarColorInfos);
        }
    }

    /// <summary>
    /// 修改Self玩家武器颜色
    /// </summary>
    public static void ChangePlayerWeaponModelColor(GameObject vGameObject, int nWeaponId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        // Applies each AvatarColorInfo whose ModelId equals nWeaponId to every weapon renderer. A
        // null or empty list does nothing. When several entries match, later ones overwrite the
        // same _Dey slots.
        if (vAvatarColorInfos != null && vAvatarColorInfos.Count > 0)
        {
            List<Renderer> vWeaponMaterials = new List<Renderer>();
            GetWeaponMaterialList(vGameObject, vWeaponMaterials);

            for (int i = 0; i < vAvatarColorInfos.Count; i++)
            {
                AvatarColorInfo vInfo = vAvatarColorInfos[i];
                if (vInfo.ModelId == nWeaponId)
                {
                    SetMaterialColor(vInfo, vWeaponMaterials);
                }
            }
        }
    }

    /// <summary>
    /// 修改Self玩家头发颜色
    /// </summary>
    public static void ChangePlayerHairColor(FakeObject vFakeObj, int nHairId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        // Same root choice as the weapon version: the mount object when mounted, otherwise the
        // fake model.
        if (vFakeObj != null)
        {
            if (vFakeObj.MountObj != null)
            {
                ChangePlayerHairModelColor(vFakeObj.MountObj.gameObject, nHairId, vAvatarColorInfos);
            }
            else
            {
                ChangePlayerHairModelColor(vFakeObj.FakeObjModel.gameObject, nHairId, vAvatarColorInfos);
            }
        }
    }

    /// <summary>
    /// 修改其它玩家的头发颜色
    /// </summary>
    public static void ChangePlayerHairColor(Obj_OtherPlayer vOtherPlayer, int nModelId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        // For another player the root is the mount object when mounted, otherwise the player's own
        // object.
        if (vOtherPlayer.MountObj != null)
        {
            ChangePlayerHairModelColor(vOtherPlayer.MountObj.gameObject, nModelId, vAvatarColorInfos);
        }
        else
        {
            ChangePlayerHairModelColor(vOtherPlayer.gameObject, nModelId, vAvatarColorInfos);
        }
    }
    
    /// <summary>
    /// 修改玩家的头发颜色
    /// </summary>
    public static void ChangePlayerHairModelColor(GameObject vGameObject, int nHairId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        // Also returns early on a null GameObject, and skips null entries in the list. Only
        // SetSkinRenderType Hair renderers are tinted.
        if (vAvatarColorInfos != null && vAvatarColorInfos.Count > 0 && vGameObject != null)
        {
            List<Renderer> vHairMaterialList = new List<Renderer>();
            GetHairMaterialList(vGameObject, vHairMaterialList);
            for (int i = 0; i < vAvatarColorInfos.Count; i++)
            {
                AvatarColorInfo info = vAvatarColorInfos[i];
                if (info != null && info.ModelId == nHairId)
                {
                    SetMaterialColor(info, vHairMaterialList);
                }
            }
        }
    }

    /// <summary>
    /// 修改玩家当前装备的衣服参数
    /// </summary>
    public static void FixedPlayerParam(GameObject vGameObject, int paramName, float paramValue)
    {
        // Writes one float shader property, given by id, into every body renderer and every weapon
        // renderer under the object. The body list uses isPlayer true, so only renderers tagged
        // Body count there.
        List<Renderer> vBodyMaterials = new List<Renderer>();
        GetBodyMaterialList(vGameObject, vBodyMaterials);

        for (int j = 0; j < vBodyMaterials.Count; j++)
        {
            if (null != vBodyMaterials[j])
            {
                vBodyMaterials[j].GetPropertyBlock(m_prop);
                m_prop.SetFloat(paramName, paramValue);
                vBodyMaterials[j].SetPropertyBlock(m_prop);
            }
        }

        List<Renderer> vWeaponMaterials = new List<Renderer>();
        GetWeaponMaterialList(vGameObject, vWeaponMaterials);

        for (int j = 0; j < vWeaponMaterials.Count; j++)
        {
            if (null != vWeaponMaterials[j])
            {
                vWeaponMaterials[j].GetPropertyBlock(m_prop);
                m_prop.SetFloat(paramName, paramValue);
                vWeaponMaterials[j].SetPropertyBlock(m_prop);
            }
        }
    }


    /// <summary>
    /// 修改玩家当前装备的衣服参数
    /// </summary>
    public static void FixedPlayerParam(GameObject vGameObject, string paramName, Color paramValue)
    {
        // Color counterpart of the overload above, with the property given by name instead of by
        // id.
        List<Renderer> vBodyMaterials = new List<Renderer>();
        GetBodyMaterialList(vGameObject, vBodyMaterials);

        for (int j = 0; j < vBodyMaterials.Count; j++)
        {
            if (null != vBodyMaterials[j])
            {
                vBodyMaterials[j].GetPropertyBlock(m_prop);
                m_prop.SetColor(paramName, paramValue);
                vBodyMaterials[j].SetPropertyBlock(m_prop);
            }
        }

        List<Renderer> vWeaponMaterials = new List<Renderer>();
        GetWeaponMaterialList(vGameObject, vWeaponMaterials);

        for (int j = 0; j < vWeaponMaterials.Count; j++)
        {
            if (null != vWeaponMaterials[j])
            {
                vWeaponMaterials[j].GetPropertyBlock(m_prop);
                m_prop.SetColor(paramName, paramValue);
                vWeaponMaterials[j].SetPropertyBlock(m_prop);
            }
        }
    }

    /// <summary>
    /// 修改玩家当前装备的衣服交互材质
    /// </summary>
    public static void FixedPlayerViewDir(GameObject vGameObject)
    {
        // Sets ShaderProp.FixedViewDir to 1 on the body and weapon renderers.
        FixedPlayerParam(vGameObject, ShaderProp.FixedViewDir, 1);
    }

    /// <summary>
    /// 修改玩家当前装备的衣服交互材质
    /// </summary>
    public static void FixedTeamPlayerViewDir(GameObject vGameObject)
    {
        // Same as FixedPlayerViewDir, but writes ShaderProp.TeamFixedViewDir.
        FixedPlayerParam(vGameObject, ShaderProp.TeamFixedViewDir, 1);
    }
    
    /// <summary>
    /// 修改其它玩家的颜色
    /// </summary>
    public static void ChangePlayerColor(Obj_OtherPlayer vOtherPlayer, int nModelId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        // Uses the mount's object when MountObj is set and its gameObject tests true under Unity's
        // object check; otherwise uses the player's own object.
        if (vOtherPlayer.MountObj != null && vOtherPlayer.MountObj.gameObject)
        {
            ChangePlayerModelColor(vOtherPlayer.MountObj.gameObject, nModelId, vAvatarColorInfos);
        }
        else
        {
            ChangePlayerModelColor(vOtherPlayer.gameObject, nModelId, vAvatarColorInfos);
        }
    }

    /// <summary>
    /// 修改NpcFakeObj颜色
    /// </summary>
    public static void ChangePlayerColor(FakeObject nFakeObj, int nModelId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        // Does nothing unless both the fake object and its model exist, and never looks at a
        // mount.
        if (nFakeObj != null && nFakeObj.FakeObjModel != null)
        {
            ChangePlayerModelColor(nFakeObj.FakeObjModel.gameObject, nModelId, vAvatarColorInfos);
        }
    }
    
    /// <summary>
    /// Applies every AvatarColorInfo whose ModelId matches to the body renderers. When none
    /// matches, including a null or empty list, it falls back to ChangeNpcModelColor with the same
    /// id, so the model still gets the colors from its table row.
    /// </summary>
    public static void ChangePlayerModelColor(GameObject vGameObject, int nModelId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        bool bIsFind = false;
        if (vAvatarColorInfos != null && vAvatarColorInfos.Count > 0)
        {
            List<Renderer> vBodyMaterials = new List<Renderer>();
            GetBodyMaterialList(vGameObject, vBodyMaterials);

            for (int i = 0; i < vAvatarColorInfos.Count; i++)
            {
                AvatarColorInfo vInfo = vAvatarColorInfos[i];
                if (vInfo.ModelId == nModelId)
                {
                    SetMaterialColor(vInfo, vBodyMaterials);
                    bIsFind = true;
                }
            }
        }
        if (!bIsFind)
        {
            ChangeNpcModelColor(vGameObject, nModelId);
        }
    }
    
    private static void GetWeaponMaterialList(GameObject vGameObject, List<Renderer> vWeaponMaterialList)
    {
        // GetComponentsInChildren with no argument covers the object itself and its active
        // children.
        Renderer[] vMeshRendererList = vGameObject.GetComponentsInChildren<Renderer>();
        if (vMeshRendererList != null)
        {
            for (int i = 0; i < vMeshRendererList.Length; i++)
            {
                if (null != vMeshRendererList[i])
                {
                    //note  exclude __Effect
                    if (vMeshRendererList[i].GetComponent<EffectSetting>())
                    {
                        continue;
                    }

                    // Appends renderers that have no EffectSetting and pass IsWeaponRenderer.
                    // Contains keeps duplicates out, so a second call with the same list adds
                    // nothing new.
                    if (IsWeaponRenderer(vMeshRendererList[i]))
                    {
                        if (!vWeaponMaterialList.Contains(vMeshRendererList[i]))
                        {
                            vWeaponMaterialList.Add(vMeshRendererList[i]);
                        }
                    }
                }
            }
        }
    }
    
    private static void GetBodyMaterialList(GameObject vGameObject, List<Renderer> vBodyMaterialList, bool isPlayer = true)
    {
        // Only SkinnedMeshRenderers are considered here, so static MeshRenderers are never treated
        // as body.
        SkinnedMeshRenderer[] vSmrList = vGameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (vSmrList != null)
        {
            for (int i = 0; i < vSmrList.Length; i++)
            {
                if (null != vSmrList[i])
                {
                    //note  exclude __Effect
                    if (vSmrList[i].GetComponent<EffectSetting>())
                    {
                        continue;
                    }
                    
                    // Reading .sharedMaterial creates no per-renderer material instance in Unity. Here it
                    // serves only as a presence check.
                    if (null != vSmrList[i].sharedMaterial)
                    {
                        // isPlayer selects which IsBodyRenderer rule applies.
                        if (IsBodyRenderer(vSmrList[i], isPlayer))
                        {
                            if (!vBodyMaterialList.Contains(vSmrList[i]))
                            {
                                vBodyMaterialList.Add(vSmrList[i]);
                            }
                        }
                    }
                }
            }
        }
    }

    
    private static void GetHairMaterialList(GameObject vGameObject, List<Renderer> vHairMaterialList)
    {
        SkinnedMeshRenderer[] vSmrList = vGameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (vSmrList != null)
        {
            for (int i = 0; i < vSmrList.Length; i++)
            {
                if (null != vSmrList[i])
                {
                    //note  exclude __Effect
                    if (vSmrList[i].GetComponent<EffectSetting>())
                    {
                        continue;
                    }

                    // The caller's list is appended to, not cleared, and Contains keeps each
                    // renderer in it once.
                    if (IsHairRenderer(vSmrList[i]))
                    {
                        if (!vHairMaterialList.Contains(vSmrList[i]))
                        {
                            vHairMaterialList.Add(vSmrList[i]);
                        }
                    }
                }
            }
        }
    }

    private static void SetMaterialColor(AvatarColorInfo vInfo, List<Renderer> vMaterials)
    {
        // Part i drives shader property _Dey(i+1), so the order of vInfo.Part fixes which dye slot
        // each part fills. Parts with PartId -1 or color 0 are skipped but still use up their
        // index. For example, a third part with color 0x00FF0000 writes red to _Dey3.
        for (int i = 0; i < vInfo.Part.Count; i++)
        {
            AvatarPart vPart = vInfo.Part[i];
            if (vPart.PartId != -1)
            {
                int nColor = vPart.Color;  //--不能changePart
                if (nColor != 0)
                {
                    Color color = ConvetIntToColor(nColor);
                    string strDeyName = string.Format("_Dey{0}", i + 1);
                    for (int j = 0; j < vMaterials.Count; j++)
                    {
                        if (null != vMaterials[j])
                        {
                            vMaterials[j].GetPropertyBlock(m_prop);
                            m_prop.SetColor(strDeyName, color);
                            // Every dye write also resets OutPower to 0, which clears any progress
                            // that PlayChangeEffect left on that renderer.
                            m_prop.SetFloat(ShaderProp.OutPower, 0);
                            vMaterials[j].SetPropertyBlock(m_prop);
                        }
                    }
                }
            }
        }
    }

    private static int GetPartColor(AvatarPart vPart)
    {
        int nColor = 0;
        // Uses the part's own color when its top byte marks it as used. Otherwise it falls back to
        // the RGB of the part's default color from Tab_PlayerSkinPart and Tab_PlayerSkinColor, and
        // to 0 when either row is missing.
        if (IsColorUsed(vPart.Color))
        {
            nColor = vPart.Color;
        }
        else
        {
            Tab_PlayerSkinPart vPlayerSkinPart = DataInstance<Tab_PlayerSkinPart>.Instance.GetDataById(vPart.PartId);
            if (vPlayerSkinPart != null)
            {
                Tab_PlayerSkinColor vPlayerSkinColor = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(vPlayerSkinPart.DefaultColor);
                if (vPlayerSkinColor != null)
                {
                    nColor = vPlayerSkinColor.RGB;
                }
                else
                {
                    nColor = 0;
                }
            }
        }
        return nColor;
    }

    /// <summary>
    /// 是不是身体Renderer
    /// </summary>
    private static bool IsBodyRenderer(Renderer _Renderer, bool isPlayer = true)
    {
        // With isPlayer true, a renderer counts only if SetSkinRenderType marks it Body. With
        // false, a renderer without that component is also accepted when its parent GameObject is
        // named Model.
        if (isPlayer)
        {
            SetSkinRenderType skinRendererType = _Renderer.gameObject.GetComponent<SetSkinRenderType>();
            if (skinRendererType != null)
            {
                return skinRendererType.SkinType == PlayerSkinType.Body;
            }
        }
        else
        {
            SetSkinRenderType skinRendererType = _Renderer.gameObject.GetComponent<SetSkinRenderType>();
            if (skinRendererType != null)
            {
                return skinRendererType.SkinType == PlayerSkinType.Body;
            }
            else
            {
                return _Renderer && _Renderer.transform.parent && _Renderer.transform.parent.name == "Model";
            }
        }

        return false;
    }

    /// <summary>
    /// 是不是武器Renderer
    /// </summary>
    private static bool IsWeaponRenderer(Renderer _Renderer)
    {
        // Matches a renderer whose parent or own object is named Weapon; a renderer with no parent
        // never matches.
        return _Renderer && _Renderer.transform.parent && (_Renderer.transform.parent.name == "Weapon" || _Renderer.transform.name == "Weapon");
    }

    /// <summary>
    /// 是不是毛发Renderer
    /// </summary>
    private static bool IsHairRenderer(Renderer _Renderer)
    {
        // Hair is recognised only through SetSkinRenderType, so untagged renderers are never hair.
        SetSkinRenderType skinRendererType = _Renderer.gameObject.GetComponent<SetSkinRenderType>();
        if (skinRendererType != null)
        {
            return skinRendererType.SkinType == PlayerSkinType.Hair;
        }

        return false;
    }

    /// <summary>
    /// 颜色值是否使用过
    /// </summary>
    public static bool IsColorUsed(int nColor)
    {
        // Widens to long, masks the top byte with 0xFF000000 and compares it with 0xFF. For
        // example, 0xFF336699 stored as a negative int gives true, and 0x00336699 gives false.
        // ConvertColorToInt never sets the top byte, so its results always read as unused here.
        return ((((long)nColor) & 4278190080) >> 24) == 0xff;
    }

    public static Color ConvetIntToColor(int nColor)
    {
        // Reads 0xRRGGBB from the low three bytes, ignores the top byte and leaves alpha at 1. For
        // example, 0x00FF8000 gives r 1, g about 0.502 and b 0.
        int nB = nColor & 0xff;
        int nG = (nColor & 0xff00) >> 8;
        int nR = (nColor & 0xff0000) >> 16;
        return new Color((float)(nR / 255.0f), (float)(nG / 255.0f), (float)(nB / 255.0f));
    }

    public static int ConvertColorToInt(Color vColor)
    {
        // Each channel is scaled by 255, truncated and masked to one byte, so 0.5 becomes 127
        // rather than 128, and the top byte stays 0.
        int nB = ((int)(vColor.b * 255.0f)) & 0xff;
        int nG = (((int)(vColor.g * 255.0f)) & 0xff) << 8;
        int nR = (((int)(vColor.r * 255.0f)) & 0xff) << 16;
        int nColor = nR + nG + nB;
        return nColor;
    }

    public static AvatarColorInfo GetAvatarColorInfo(WELTATROAvatarUnit vAvatarUnit)
    {
        // Builds a color list for one owned skin. ModelId comes from the skin row's ModelID, and
        // each part keeps its PartId plus the color at SelectIndex. The color is 0 when nothing is
        // selected or that entry's ColorId is -1, and SetMaterialColor later skips 0. Returns null
        // for a null unit or an unknown skin id.
        if (vAvatarUnit != null)
        {
            Tab_PlayerSkinBase vPlayerSkinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vAvatarUnit.Id);
            if (vPlayerSkinBase != null)
            {
                AvatarColorInfo vInfo = new AvatarColorInfo();
                vInfo.ModelId = vPlayerSkinBase.ModelID;
                for (int j = 0; j < vAvatarUnit.AvatarPartUnit.Count; j++)
                {
                    WELTATROAvatarPartUnit vPartUnit = vAvatarUnit.AvatarPartUnit[j];
                    AvatarPart vPart = new AvatarPart();
                    vPart.PartId = vPartUnit.PartId;
                    if (vPartUnit.SelectIndex != -1 && vPartUnit.Colors[vPartUnit.SelectIndex].ColorId != -1)
                    {
                        vPart.Color = vPartUnit.Colors[vPartUnit.SelectIndex].Color;
                    }
                    else
                    {
                        vPart.Color = 0;
                    }
                    vInfo.Part.Add(vPart);
                }
                return vInfo;
            }            
        }

        return null;
    }

    /// <summary>
    /// 播放更换特效
    /// </summary>
    public static void PlayChangeEffect(EFittingType type, GameObject obj,float value,List<Renderer> matList)
    {
        // Sets OutPower on the renderers of one slot, taking value in hundredths. matList is the
        // caller's cache: it is filled on first use and reused on later calls, but for weapons it
        // is cleared and gathered again every time.
        if (type == EFittingType.Weapon)
        {
            matList.Clear();
        }

        if (matList.Count == 0)
        {
            // Types other than cloth, weapon and hair gather nothing, so an empty cache stays
            // empty and no property is written.
            if (type == EFittingType.Cloth)
            {
                GetBodyMaterialList(obj, matList);
            }
            else if (type == EFittingType.Weapon)
            {
                GetWeaponMaterialList(obj, matList);
            }
            else if (type == EFittingType.Hair)
            {
                GetHairMaterialList(obj, matList);
            }
        }
        //-光效
        if (type == EFittingType.Cloth || type == EFittingType.Weapon)
        {
            // Every type divides by 100, so 50 becomes 0.5.
            value = value / 100;
        }
        else
        {
            value = value / 100;
        }

        //-修正进度
        for (int j = 0; j < matList.Count; j++)
        {
            matList[j].GetPropertyBlock(m_prop);
            // SetMaterialColor resets this same property to 0 when a dye is applied.
            m_prop.SetFloat(ShaderProp.OutPower, value);
            matList[j].SetPropertyBlock(m_prop);
        }
    }
}
