/*
 * Keeps two id slots for each EFittingType: the equipped part and the part being tried on, with -1
 * meaning none. It drives a preview FakeObject that shows the try ids. ShowFittingUI checks access
 * and can preselect a try id. RefreshTryIds fills the remaining slots from the equipped ids and
 * builds or shows the preview. ReloadFittingModel sends each part change to a per-part loader, and
 * Revert/Reset compare try against equip to reload or recolor each part before copying equip back
 * into try. ShowFittingCamera saves the gameplay camera state and CloseFittingCamera restores it,
 * while IsFitting decides whether recoloring goes to the preview or to the real main player.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Games;
using Games.LogicObj;
using Games.FakeObject;
using Games.GlobeDefine;
using Garrevex;

//拿到角色皮肤数据，延伸到换皮：属性、衣服、翅膀、武器数据
public class FittingManager : Singleton<FittingManager>
{
    // Camera
    private float m_fCachedXAngle = 0;
    /// <summary>
    /// The last angle pair sent by SetFittingParams, used to skip resending an unchanged rotation;
    /// CloseFittingCamera sets both back to 0.
    /// </summary>
    private float m_fCachedYAngle = 0;
    /// <summary>
    /// Gameplay camera angles captured by ShowFittingCamera and restored by CloseFittingCamera.
    /// </summary>
    private float m_MainPlayerXAngle;
    private float m_MainPlayerYAngle;
    /// <summary>
    /// Gameplay camera distance captured by ShowFittingCamera and put back by CloseFittingCamera.
    /// </summary>
    public float m_fCachedCameraDistance;
    /// <summary>
    /// Value of CameraLogic.Is3DMode before ShowFittingCamera forced it to true.
    /// </summary>
    bool m_Cached3D = false;
    /// <summary>
    /// Indexed by (int)EFittingType; -1 means nothing tried. Writes go through SetTryId, except
    /// CleanUp, which resets the slots directly.
    /// </summary>
    private int[] m_nTryIds = new int[(int)EFittingType.Max]; //换皮和Role界面 都要用到
    /// <summary>
    /// Written only through SetEquipId and never reset by CleanUp; until set, a slot holds the
    /// array default 0, not -1.
    /// </summary>
    private int[] m_nEquipIds = new int[(int)EFittingType.Max];
    /// <summary>
    /// Preview mount model id captured by UpdateFittingId for Mount; Reset copies it into
    /// m_TryMountModelId, and HasChanged compares the two.
    /// </summary>
    private int m_CachedMountId = -1;
    /// <summary>
    /// A model id, not a fitting id: it holds Tab_PetMount.ModelID or Tab_TeamShip.CharMountID, and
    /// -1 means nothing is ridden.
    /// </summary>
    private int m_TryMountModelId = -1;//换皮坐骑id

    public int TryMountModelId
    {
        get { return m_TryMountModelId; }
        set { m_TryMountModelId = value; }
    }

    // 当前选择的 调色面板
    public EPaletteStatus CurrentPaletteStatus = EPaletteStatus.Status_Recommend; // 当前选择的 调色面板
    public EFittingViewStatus CurrentFittingViewStatus = EFittingViewStatus.Fitting; // 当前形象
    public EDyeType CurrentDyeType = EDyeType.Cloth; // 当前选择的 调色部分

    public int CacheColor = -1;//试穿前武器的颜色值，重新试穿时判断
    public int CacheColorId = -1;//物品库中颜色id
    public int CacheColorOpt = -1;//颜色渐变值
    public bool bChangeEffect = false;//换武器后特效刷新
    public int IdleAnimId = -1;//记录待机动作ID
    public int XiuXianAniamId = -1;//记录休闲动作ID
    public EFittingType CurrentFittingType = EFittingType.Cloth;//当前衣柜类型
    /// <summary>
    /// Null until InitFakeObj runs, and again after DestroyFakeObj(true).
    /// </summary>
    public Games.FakeObject.FakeObject Fakeobj => m_Fakeobj;
    public FittingNode CurrentFittingNode = null; // 当前选择的着色节点
    public bool IsFitting = false;//试装状态
    public bool IsNeedReset;//当前试装衣服是否在装备试穿容器里
    public bool Flying = false;//试装界面中默认角色是否为飞行状态
    public bool bKneadface = false;
    /// <summary>
    /// Fetched fresh from AvatarData on every read, with nothing cached here.
    /// </summary>
    public List<AvatarColorInfo> FittingDyeInfos => GameManager.gameManager.PlayerDataPool.AvatarData.GetUIAvatarInfo(); // 当前试装染色

    /// <summary>
    /// Created lazily by InitFakeObj.
    /// </summary>
    Games.FakeObject.FakeObject m_Fakeobj;
    /// <summary>
    /// Last fitting id passed to ReloadCloth; it is a skin table id, not the model id.
    /// </summary>
    private int m_curRoleModelId = -1;

    /// <summary>
    /// Running CleanUp at construction starts every try slot at -1 rather than the array default 0.
    /// </summary>
    public FittingManager()
    {
        CleanUp();
    }
    #region 默认试装状态

    /// <summary>
    /// false enters fitting mode and true leaves it, setting the local IsFitting and
    /// GfxLogicBrige's copy together. On entry, the main player's flying state picks one pair of
    /// idle and leisure animation ids; on leave, both become -1. Entry dereferences MainPlayer, so
    /// it must exist.
    /// </summary>
    public void InitParams(bool bRevert = false)
    {
        if (bRevert == false)
        {
            IsFitting = true;
            GfxLogicBrige.Instance.IsFitting = true;
            IsNeedReset = false;
            Flying = Singleton<ObjManager>.Instance.MainPlayer.IsFlying ? true : false;
            IdleAnimId = Flying ? 37 : 0;
            XiuXianAniamId = Flying ? 210 : 4;
        }
        else
        {
            IsFitting = false;
            GfxLogicBrige.Instance.IsFitting = false;
            IsNeedReset = true;
            Flying = false;
            IdleAnimId = -1;
            XiuXianAniamId = -1;
        }
    }

    //不加的话重新试穿颜色不能跟随头像数据
    public void SetCacheColor(AvatarPartUnit vUnit)
    {
        // A null unit leaves the previous cached values in place.
        if (vUnit == null)
            return;
        CacheColor = vUnit.Color;
        CacheColorId = vUnit.ColorId;
        CacheColorOpt = (int)vUnit.ColorOpt;
    }

    //清除试装保留数据
    public void ClearCacheColor()
    {
        CacheColor = -1;
        CacheColorId = -1;
        CacheColorOpt = -1;
    }

    //初始加载 resetimage的时候试装页面重置
    public void ResetAllState()
    {
        // IsFitting is cleared by InitParams(true) before Reset runs, so the recolor calls inside
        // Revert target the main player rather than the preview. CleanTryId then wipes the try ids
        // Reset just copied from equip, so every try slot ends at -1.
        ResetTabSelect();
        InitParams(true);
        Reset(true);
        CleanTryId();
        ClearCacheColor();
    }

    /// <summary>
    /// Only -1 slots are filled from the equipped ids, so a try id preset by ShowFittingUI survives
    /// into the preview.
    /// </summary>
    public void RefreshTryIds()
    {
        for (var eIndex = EFittingType.Cloth; eIndex < EFittingType.Max; ++eIndex)
        {
            if (GetTryId(eIndex) == -1)
                SetTryId(eIndex, GetEquipId(eIndex));
        }

        if (GetTryId(EFittingType.Hair) == -1)
            SetTryId(EFittingType.Hair, GetEquipId(EFittingType.Hair));

        InitFakeObj();
    }

    #endregion

    #region 换皮数据

    /// <summary>
    /// Three cases. With no wrapper, it creates one and builds the model. With a wrapper but no
    /// model, it rebuilds. Otherwise it points the camera at the existing preview and shows it. The
    /// first two return without touching the camera.
    /// </summary>
    void InitFakeObj()
    {        
        if (null == m_Fakeobj)
        {
            m_Fakeobj = new Games.FakeObject.FakeObject();
            CreateFakeObj();
            return;
        }

        if (null == m_Fakeobj.FakeObjModel)
        {
            CreateFakeObj();
            return;
        }

        // A distance of -1 keeps the current camera distance (or takes the table row's); the move
        // is immediate; false skips hiding other players, NPCs and name boards.
        ShowFittingCamera(-1, true, -0.6f, false);

        m_Fakeobj.ShowFakeObj();

        // bKneadface is set from outside and consumed once here. Hair is reloaded to the equipped
        // id and the try id synced, so hair counts as unchanged afterwards.
        if (bKneadface)
        {
            ReloadFittingModel(EFittingType.Hair, GetEquipId(EFittingType.Hair));
            SetTryId(EFittingType.Hair, GetEquipId(EFittingType.Hair));
            bKneadface = false;
        }
    }

    /// <summary>
    /// Builds the preview of the main player. It must run after InitParams, because it passes
    /// IdleAnimId.
    /// </summary>
    void CreateFakeObj()
    {
        var menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        var playerSex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;

        // For example, menpai 3 and sex 2 give (3*100+1)*1000 + (2-1) = 301001, and sex 1 gives
        // 301000.
        var modelId = (menpai * 100 + 1) * 1000 + (playerSex - 1);

        var wingModel = GetTryId(EFittingType.Wing);
        // With no wing being tried, the equipped WingId from player data is shown instead.
        if (wingModel == -1)
        {
            wingModel = GameManager.gameManager.PlayerDataPool.WingData.WingId;
        }

        var starCount = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount();

        var oldStarCount = GameManager.gameManager.PlayerDataPool.OldStarCount;

        var curActivityAvatarId = GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId;

        m_Fakeobj.initFakeObject(modelId, GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer, IdleAnimId, wingModel, menpai, starCount, 
            oldStarCount, -1, curActivityAvatarId, EFakeObjActivityAvatarType.Type_UIShow, null, null, 
            -1, playerSex, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
    }

    /// <summary>
    /// Two -1 slots also count as equal.
    /// </summary>
    bool IsTryEqualWithEquip(EFittingType eFittingType)
    {
        return GetTryId(eFittingType) == GetEquipId(eFittingType);
    }

    //当前衣柜类型的试装是否有改动
    public bool HasChanged(AvatarPartUnit vPartUnit)
    {
        switch (CurrentFittingType)
        {
            case EFittingType.Wing:
            case EFittingType.TeamShip:
                return false == IsTryEqualWithEquip(CurrentFittingType);
            case EFittingType.Cloth:
            case EFittingType.Weapon:
            case EFittingType.Hair:
                if (false == IsTryEqualWithEquip(CurrentFittingType))
                    return true;
                if (vPartUnit != null)
                    return vPartUnit.IsChanged();
                break;
            case EFittingType.Mount:
                if (m_CachedMountId != m_TryMountModelId)
                    return true;
                if (false == IsTryEqualWithEquip(CurrentFittingType))
                    return true;
                break;
        }
        return false;
    }

    /// <summary>
    /// An index outside the array is ignored silently.
    /// </summary>
    public void SetEquipId(EFittingType eFittingType, int nCurrentId)
    {
        int nIndex = (int)eFittingType;
        if (nIndex >= 0 && nIndex < m_nEquipIds.Length)
            m_nEquipIds[nIndex] = nCurrentId;
    }

    /// <summary>
    /// Returns -1 for an index outside the array, so -1 stands for both "none" and "invalid".
    /// </summary>
    public int GetEquipId(EFittingType eFittingType)
    {
        int nIndex = (int)eFittingType;
        if (nIndex >= 0 && nIndex < m_nEquipIds.Length)
            return m_nEquipIds[nIndex];
        return -1;
    }

    public int GetTryId(EFittingType eFittingType)
    {
        int nIndex = (int)eFittingType;
        if (nIndex >= 0 && nIndex < m_nTryIds.Length)
            return m_nTryIds[nIndex];
        return -1;
    }

    /// <summary>
    /// Nothing happens when the value is unchanged. A non -1 TeamShip try id clears the Mount slot,
    /// and a non -1 Mount id clears the TeamShip slot. For example, trying TeamShip 12 while Mount
    /// holds 5 leaves Mount at -1. Setting -1 clears nothing else.
    /// </summary>
    public void SetTryId(EFittingType eFittingType, int nTryId)
    {
        int nIndex = (int)eFittingType;
        if (nIndex >= 0 && nIndex < m_nEquipIds.Length)
        {
            if (nTryId != m_nTryIds[nIndex])
            {
                m_nTryIds[nIndex] = nTryId;
                if (eFittingType == EFittingType.TeamShip && nTryId != -1)
                {
                    m_nTryIds[(int)EFittingType.Mount] = -1;
                }
                else if (eFittingType == EFittingType.Mount && nTryId != -1)
                {
                    m_nTryIds[(int)EFittingType.TeamShip] = -1;
                }
            }
        }
    }

    //重新加载皮肤模型（修改了部位）
    public void ReloadFittingModel(EFittingType eFittingType, int nMotifyId, bool bRevert = false)
    {
        Obj_MainPlayer vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer != null)
        {
            switch (eFittingType)
            {
                case EFittingType.Cloth:
                    ReloadCloth(vObjMainPlayer, nMotifyId, bRevert);
                    break;
                case EFittingType.Mount:
                    ReloadMount(vObjMainPlayer, nMotifyId);
                    break;
                case EFittingType.TeamShip:
                    ReloadTeamShip(vObjMainPlayer, nMotifyId);
                    break;
                case EFittingType.Weapon:
                    ReloadWeapon(vObjMainPlayer, nMotifyId, bRevert);
                    break;
                case EFittingType.Wing:
                    ReloadWing(vObjMainPlayer, nMotifyId, bRevert);
                    break;
                case EFittingType.Hair:
                    ReloadHair(vObjMainPlayer, nMotifyId, bRevert);
                    break;
            }
        }
    }

    /// <summary>
    /// Records the id, then fires Event_ChangeClothing with the skin's ModelID tagged as Cloth. An
    /// id missing from Tab_PlayerSkinBase still updates m_curRoleModelId but fires nothing.
    /// </summary>
    private void ReloadCloth(Obj_MainPlayer vObjMainPlayer, int nFittingClothId, bool bRevert)
    {
        var modelEntity = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingClothId);

        m_curRoleModelId = nFittingClothId;

        if (modelEntity != null)
        {
            CEventManager.Instance.FireEvent<bool, int, KneadFaceDataType>(
                EEventType.Event_ChangeClothing, true, modelEntity.ModelID , KneadFaceDataType.Cloth);
        } 
    }

    //Asyn
    private void AsyncLoadFittingClothOver(string name, GameObject obj, object param1, object param2, object param3)
    {
        var regionZero = System.Convert.ToBoolean(param1);

        if (m_Fakeobj != null)
        {
            if (m_Fakeobj.IsOnMount())
            {
                if (regionZero == false)
                    m_Fakeobj.RideMount(GetTryId(EFittingType.Mount));
                else
                    m_Fakeobj.RideMount(GetEquipId(EFittingType.Mount));
            }
            else
            {
                m_Fakeobj.UnMount();
            }
        }
    }

    /// <summary>
    /// Same event as ReloadCloth, tagged Hair; a missing table row fires nothing.
    /// </summary>
    void ReloadHair(Obj_MainPlayer vObjMainPlayer, int nFittingClothId, bool bRevert)
    {
        var modelEntity = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingClothId);
        if (modelEntity != null)
        {
            CEventManager.Instance.FireEvent<bool, int, KneadFaceDataType>(
                EEventType.Event_ChangeClothing, true, modelEntity.ModelID, KneadFaceDataType.Hair);
        }
    }

    /// <summary>
    /// Works in two stages. First, if the preview model exists, its weapon is rebuilt with the UI
    /// dye list when trying, or with the main player's equipped colors when reverting. Then each
    /// usable resource path of the matching Tab_WeaponModel row is loaded onto the real main
    /// player, and AsyncLoadFittingWeaponOver runs as the callback.
    /// </summary>
    void ReloadWeapon(Obj_MainPlayer vObjMainPlayer, int nFittingWeaponId, bool bRevert = false)
    {
        var id = nFittingWeaponId;
        var sid = 0;
        var entity = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(id);

        if (entity != null)
        {
            int modeId = entity.ModelID;

            // 生成换武器数据
            if (m_Fakeobj != null && m_Fakeobj.FakeObjModel != null)
            {
                var avatarComponent = GameManager.gameManager.PlayerDataPool.AvatarData;

                List<AvatarColorInfo> tAviList;

                if (false == bRevert)
                {
                    sid = GetTryId(EFittingType.Weapon);
                    tAviList = avatarComponent.GetUIAvatarInfo();
                }
                else
                {
                    sid = GetEquipId(EFittingType.Weapon);
                    // A pooled list filled by AddRange, so the preview receives its own list
                    // holding the main player's color entries.
                    tAviList = MyListPool<AvatarColorInfo>.Get();
                    tAviList.AddRange(vObjMainPlayer.AvatarColorInfos);
                }

                m_Fakeobj.InitFakeObjWeapon(m_Fakeobj.FakeObjModel, modeId, tAviList);
            }

            // Tab_WeaponModel is keyed by the skin's ModelID, not by the fitting id.
            var weaponEntity = DataInstance<Tab_WeaponModel>.Instance.GetDataById(modeId);
            if (weaponEntity == null)
            {
                return;
            }

            // ResPathList and BindPointList are read with the same index i, so they must be the
            // same length.
            for (int i = 0; i < weaponEntity.ResPathList.Count; i++)
            {
                // Contains is case-sensitive, so only paths containing "nil" or "Nil" are skipped.
                if (!weaponEntity.ResPathList[i].Contains("nil") && !weaponEntity.ResPathList[i].Contains("Nil"))
                {
                    // The callback's param1 is this list: bind point, scale, sound id and weapon
                    // model id, in that order.
                    List<object> vList = new List<object>();
                    vList.Add(weaponEntity.BindPointList[i]);
                    vList.Add(weaponEntity.Scale);
                    vList.Add(weaponEntity.SoundId);
                    vList.Add(weaponEntity.Id);
                    Singleton<ObjManager>.Instance.ReloadWeapon(vObjMainPlayer.gameObject, weaponEntity.ResPathList[i], AsyncLoadFittingWeaponOver, vList, vObjMainPlayer);
                }
            }
        }
    }

    /// <summary>
    /// Trying uses the weapon try id with the UI dye list; reverting uses the equipped id with the
    /// main player's colors. IsFitting picks the target: the preview while fitting, the real player
    /// otherwise. An id with no skin row changes nothing.
    /// </summary>
    public void ChangeWeaponColor(bool bRevert = false)
    {
        var vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer != null)
        {
            var avatarComponent = GameManager.gameManager.PlayerDataPool.AvatarData;

            var id = -1;
            List<AvatarColorInfo> tAviList;

            if (false == bRevert)
            {
                id = GetTryId(EFittingType.Weapon);
                tAviList = avatarComponent.GetUIAvatarInfo();
            }
            else
            {
                id = GetEquipId(EFittingType.Weapon);
                tAviList = vObjMainPlayer.AvatarColorInfos;
            }

            var entity = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(id);
            if (entity != null)
            {
                if (IsFitting)
                {
                    FittingTool.ChangePlayerWeaponColor(m_Fakeobj, entity.ModelID, tAviList);
                }
                else
                {
                    FittingTool.ChangePlayerWeaponColor(vObjMainPlayer, entity.ModelID, tAviList);
                }
            }
        }
    }

    /// <summary>
    /// Same selection rules as ChangeWeaponColor, applied to the hair slot.
    /// </summary>
    public void ChangeHairColor(bool bRevert = false)
    {
        var vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer != null)
        {
            var avatarComponent = GameManager.gameManager.PlayerDataPool.AvatarData;

            var id = -1;
            List<AvatarColorInfo> tAviList;

            if (false == bRevert)
            {
                id = GetTryId(EFittingType.Hair);
                tAviList = avatarComponent.GetUIAvatarInfo();
            }
            else
            {
                id = GetEquipId(EFittingType.Hair);
                tAviList = vObjMainPlayer.AvatarColorInfos;
            }

            var entity = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(id);
            if (entity != null)
            {
                if (IsFitting)
                {
                    FittingTool.ChangePlayerHairColor(m_Fakeobj, entity.ModelID, tAviList);
                }
                else
                {
                    FittingTool.ChangePlayerHairColor(vObjMainPlayer, entity.ModelID, tAviList);
                }
            }
        }
    }

    /// <summary>
    /// ReloadWeapon always passes a List&lt;object&gt; as param1, so its loads recolor with the
    /// equipped colors. bChangeEffect is then raised for the weapon effect refresh.
    /// </summary>
    private void AsyncLoadFittingWeaponOver(string name, GameObject obj, object param1, object param2, object param3)
    {
        if (param1 is List<object>)
            ChangeWeaponColor(true);

        bChangeEffect = true;

        // Despite its name, this holds the current equipped star count, and it is passed as both
        // the old and the new count.
        var oldStarCount = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount();

        Utils.OnEquipStarCountChange(Singleton<ObjManager>.Instance.MainPlayer, oldStarCount, oldStarCount, GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
    }

    /// <summary>
    /// A valid mount row rides the model and moves the camera immediately to distance 5. Otherwise
    /// the preview unmounts and the camera eases to distance 3. m_Fakeobj is used without a null
    /// check, so it must exist.
    /// </summary>
    void ReloadMount(Obj_MainPlayer vObjMainPlayer, int nFittingMountId)
    {
        var entity = DataInstance<Garrevex.Tab_PetMount>.Instance.GetDataById(nFittingMountId);
        if (entity != null)
        {
            m_TryMountModelId = entity.ModelID;
            m_Fakeobj.RideMount(entity.ModelID);

            SetFittingCamera(5, true, -0.6f);
        }
        else
        {
            m_TryMountModelId = -1;
            m_Fakeobj.UnMount();
            SetFittingCamera(3, false, -0.6f);
        }
    }

    /// <summary>
    /// Unlike ReloadMount, this acts on the real main player, not the preview, and records
    /// CharMountID as the try mount model id.
    /// </summary>
    void ReloadTeamShip(Obj_MainPlayer vObjMainPlayer, int nFittingTeamShipId)
    {
        var entity = DataInstance<Tab_TeamShip>.Instance.GetDataById(nFittingTeamShipId);
        if (entity != null)
        {
            vObjMainPlayer.RideOrUnMount(entity.CharMountID);
            m_TryMountModelId = entity.CharMountID;
        }
        else
        {
            vObjMainPlayer.UnMount();
            m_TryMountModelId = -1;
        }
    }

    /*加载翅膀 bRevert 为true 时表示是重置翅膀
         * (重置情况下翅膀sid 唯一不保存试穿状态)
         */
    void ReloadWing(Obj_MainPlayer vObjMainPlayer, int nFittingWingId, bool bRevert = false)
    {
        if (nFittingWingId == -1) return;
        if (null == m_Fakeobj) return;

        if (false == bRevert)
        {
            if (m_Fakeobj.ObjAnim != null)
            {
                m_Fakeobj.ObjAnim.StopWingEffect();
                m_Fakeobj.ObjAnim.ResetWingCurrentDelay();
                m_Fakeobj.ObjAnim.InitWing(nFittingWingId);
                m_Fakeobj.ObjAnim.PlayWingEffect();
            }
        }
        else
        {
            var wingEntity = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nFittingWingId);
            if (wingEntity != null)
            {
               if (vObjMainPlayer.IsFlying && false == vObjMainPlayer.IsOnMount())
               {
                    vObjMainPlayer.LoadWing(wingEntity.ID);
                } 
               else
               {
                    var effectEntity = DataInstance<Tab_Effect>.Instance.GetDataById(wingEntity.EffectID);
                    if (effectEntity != null)
                    {
                        vObjMainPlayer.ChangeWingEffect(nFittingWingId);
                        if (false == bRevert)
                            vObjMainPlayer.SetWingEffectDelay(effectEntity.Duration + 3.0f);
                        else
                            vObjMainPlayer.SetWingEffectDelay(15.0f);
                    }
               }
            }
        }
    }

    #endregion

    #region 换装重置
    //重置信息 退出登录和外观调整面板关闭调用
    public void Reset(bool bRevert = false)
    {
        var avatarComponent = GameManager.gameManager.PlayerDataPool.AvatarData;

        //初始化外形数据
        avatarComponent.Reset();

        // Restores the preview mount model id captured by UpdateFittingId.
        m_TryMountModelId = m_CachedMountId;

        //最后处理色彩衣服重新加载重置不会调用二次Reset
        Revert(bRevert);

        //重置时设置TryId 状态与换装操作保持一致
        for (var eIndex = EFittingType.Cloth; eIndex <= EFittingType.Weapon; ++eIndex)
        {
            SetTryId(eIndex, GetEquipId(eIndex));
        }
        SetTryId(EFittingType.Hair, GetEquipId(EFittingType.Hair));
        // Only one of TeamShip or Mount is copied. When the copied equip id is not -1, SetTryId's
        // exclusivity clears the other slot.
        if ((Singleton<ObjManager>.Instance.MainPlayer.IsInTeamShip()) && (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader()))
            SetTryId(EFittingType.TeamShip, GetEquipId(EFittingType.TeamShip));
        else
            SetTryId(EFittingType.Mount, GetEquipId(EFittingType.Mount));
    }

    //可以提供外部调用的重置颜色
    public void Revert(bool bRevert)
    {
        if (false == IsTryEqualWithEquip(EFittingType.Cloth))
        {
            // When the preview has a mount object, its MountID is set back to the cached mount
            // before the cloth reload.
            if (m_Fakeobj != null && m_Fakeobj.MountObj != null)
                m_Fakeobj.MountID = m_CachedMountId;
            ReloadFittingModel(EFittingType.Cloth, GetEquipId(EFittingType.Cloth), bRevert);
        }
        else
        {
            ChangeClothColor(bRevert);
        }

        // Outside a full revert, the preview is unmounted and the camera eased back to distance 3.
        if (false == bRevert)
        {
            if (m_Fakeobj != null)
            {
                m_Fakeobj.UnMount();
                SetFittingCamera(3, false, -0.6f);
            }
        }

        if (false == IsTryEqualWithEquip(EFittingType.Weapon))
        {
            ReloadFittingModel(EFittingType.Weapon, GetEquipId(EFittingType.Weapon), true); // 武器不影响重置
        }
        else
        {
            ChangeWeaponColor(true);
        }

        if (false == IsTryEqualWithEquip(EFittingType.Wing))
        {
            ReloadFittingModel(EFittingType.Wing, GetEquipId(EFittingType.Wing), bRevert);
        }

        if (false == IsTryEqualWithEquip(EFittingType.Hair))
        {
            ReloadFittingModel(EFittingType.Hair, GetEquipId(EFittingType.Hair), bRevert);
        }
        else
        {
            ChangeHairColor(bRevert);
        }  
    }

    /// <summary>
    /// Goes through SetTryId. Setting -1 never triggers the TeamShip/Mount clearing, so every slot
    /// simply ends at -1. m_CachedMountId is left as is.
    /// </summary>
    public void CleanTryId()
    {
        for (var eIndex = EFittingType.Cloth; eIndex < EFittingType.Max; ++eIndex)
            SetTryId(eIndex, -1);
        TryMountModelId = -1;
    }

    /// <summary>
    /// Same selection rules as ChangeWeaponColor, applied to the cloth slot.
    /// </summary>
    public void ChangeClothColor(bool bRevert = false)
    {
        var vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer != null)
        {
            var avatarComponent = GameManager.gameManager.PlayerDataPool.AvatarData;

            var id = -1;
            List<AvatarColorInfo> tAviList;

            if (false == bRevert)
            {
                id = GetTryId(EFittingType.Cloth);
                tAviList = avatarComponent.GetUIAvatarInfo();
            }
            else
            {
                id = GetEquipId(EFittingType.Cloth);
                tAviList = vObjMainPlayer.AvatarColorInfos;
            }

            var entity = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(id);
            if (entity != null)
            {
                if (IsFitting)
                {
                    FittingTool.ChangePlayerColor(m_Fakeobj, entity.ModelID, tAviList);
                }
                else
                {
                    FittingTool.ChangePlayerColor(vObjMainPlayer, entity.ModelID, tAviList);
                }
            }
        }
    }

    //按当前衣柜类型修改颜色
    public void ChangeColor(bool bRevert = false)
    {
        switch (CurrentFittingType)
        {
            case EFittingType.Cloth:
                ChangeClothColor(bRevert);
                break;
            case EFittingType.Weapon:
                ChangeWeaponColor(bRevert);
                break;
            case EFittingType.Hair:
                ChangeHairColor(bRevert);
                break;
        }
    }

    #endregion

    #region 对外方法
    
    //修改当前试装Id
    public void UpdateFittingId(EFittingType eFittingType, int nFittingId)
    {
        SetTryId(eFittingType, nFittingId); // 修改Try数值
        if (eFittingType == EFittingType.Mount)
        {
            m_CachedMountId = this.Fakeobj.MountID;
            m_TryMountModelId = m_CachedMountId;
        }
    }

    /// <summary>
    /// Returns -1 when nothing is ridden. Otherwise it prefers the Mount try id and falls back to
    /// the TeamShip try id, which may itself be -1.
    /// </summary>
    public int GetFittingIdByMount()
    {
        if (TryMountModelId == -1) return -1;
        if (GetTryId(EFittingType.Mount) != -1) return  GetTryId(EFittingType.Mount);
        return GetTryId(EFittingType.TeamShip);
    }

    /// <summary>
    /// Maps a fitting id to the model id that gets ridden: CharMountID for TeamShip, ModelID for
    /// Mount. Any other type or a missing row gives -1.
    /// </summary>
    int GetTryMountModelId(int nFittingId, EFittingType eFittingType)
    {
        if (eFittingType == EFittingType.TeamShip)
        {
            var teamShipEntity = DataInstance<Tab_TeamShip>.Instance.GetDataById(nFittingId);
            if (teamShipEntity != null)
                return teamShipEntity.CharMountID;
        }
        else if (eFittingType == EFittingType.Mount)
        {
            var mountEntity = DataInstance<Tab_PetMount>.Instance.GetDataById(nFittingId);
            if (mountEntity != null)
                return mountEntity.ModelID;
        }

        return -1;
    }
    #endregion

    #region 界面显示接口

    public void ShowGoToFittindDecomposeUI()
    {
        //这函数 在其它界面点击分解按钮触发时调用;
        ShowFittingDecomposePanel();
    }

    /// <summary>
    /// A locked function shows that function's locked tip, looked up in Tab_FunctionBase. An
    /// AvatarLevel of 999 or more shows a fixed tip instead. Otherwise the fitting UI opens, and
    /// the decompose panel event fires from its open callback.
    /// </summary>
    public void ShowFittingDecomposePanel()
    {
        if (false == BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int) EFunctionOpen.Function_Rollpaidan))
        {
            int nID = (int) EFunctionOpen.Function_Rollpaidan;
            Garrevex.Tab_FunctionBase functionBase = Garrevex.DataInstance<Garrevex.Tab_FunctionBase>.Instance.GetDataById(nID);
            if (functionBase != null)
            {
                MessageTipManager.ShowTips(functionBase.LockedTipsID);
            }
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.AvatarData.AvatarLevel >= 999)
        {
            MessageTipManager.ShowTips(2000149);
        }
        else
        {
            ShowFittingUI(-1, delegate(bool bSucc, object[] param)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowAvatarDecomposePanel);
            });
        }
    }

    /// <summary>
    /// Returns without a message when there is no main player or while a world transfer request is
    /// pending. A flying player gets a tip instead. A preset fitting id is looked up in
    /// Tab_FittingBase; if it is missing, the UI still opens with the previous tab state.
    /// </summary>
    public void ShowFittingUI(int nFittingId = -1, UILoadTask.OnOpenUIDelegate del = null)
    {
        var vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer == null) return;

        if (false == BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int) EFunctionOpen.Function_Rollpaidan))
        {
            int nID = (int) EFunctionOpen.Function_Rollpaidan;
            Garrevex.Tab_FunctionBase functionBase = Garrevex.DataInstance<Garrevex.Tab_FunctionBase>.Instance.GetDataById(nID);
            if (functionBase != null)
            {
                MessageTipManager.ShowTips(functionBase.LockedTipsID);
            }
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans)
            return;
        if (vObjMainPlayer.IsFlying)
        {
            MessageTipManager.ShowTips(8815);
            return;
        }

        if (nFittingId != -1)
        {
            var fittingEntity = DataInstance<Tab_FittingBase>.Instance.GetDataById(nFittingId);
            if (fittingEntity != null)
            {
                // The table's Type value is cast straight to EFittingType, so table values must
                // match the enum.
                EFittingType eFittingType = (EFittingType)fittingEntity.Type;
                SetTryId(eFittingType, nFittingId);
                if (eFittingType == EFittingType.TeamShip || eFittingType == EFittingType.Mount)
                {
                    // Mount and TeamShip also need the model id that gets ridden, which
                    // SetFittingCamera and HasChanged read.
                    m_TryMountModelId = GetTryMountModelId(nFittingId, eFittingType);
                }
                CurrentPaletteStatus = EPaletteStatus.Status_Recommend;
                CurrentFittingViewStatus = EFittingViewStatus.Fitting;
                CurrentDyeType = EDyeType.Cloth;
                CurrentFittingType = eFittingType;
            }
        }

        UIManager.ShowUI(UIInfo.FittingUI, del);
    }

    public void HideFittingUI()
    {
        UIManager.CloseUI(UIInfo.FittingUI);
    }

    public void ResetTabSelect()
    {
        CurrentPaletteStatus = EPaletteStatus.Status_Recommend;
        CurrentFittingViewStatus = EFittingViewStatus.Fitting;
        CurrentDyeType = EDyeType.Cloth;
        CurrentFittingType = EFittingType.Cloth;
    }

    /// <summary>
    /// Writes try slots directly, bypassing SetTryId. It also resets both mount ids and the tab
    /// state. Equip ids, the preview and the camera caches are left untouched.
    /// </summary>
    public void CleanUp()
    {
        for (int i = 0; i < m_nTryIds.Length; ++i)
            m_nTryIds[i] = -1;

        m_CachedMountId = -1;
        m_TryMountModelId = -1;
        CurrentPaletteStatus = EPaletteStatus.Status_Recommend;
        CurrentFittingViewStatus = EFittingViewStatus.Fitting;
        CurrentDyeType = EDyeType.Cloth;
        CurrentFittingType = EFittingType.Cloth;
        CurrentFittingNode = null;
    }

    #endregion

    #region Camera
    /// <summary>
    /// Pair each call with CloseFittingCamera. A second call before closing would overwrite the
    /// cached gameplay values with the fitting camera's. The caching must happen before
    /// SetFittingCamera changes the distance.
    /// </summary>
    public void ShowFittingCamera(float fDistance = -1.0f, bool isImmediate = false, float fDown = -0.6f, bool needSetMask = true)
    {
        if (CameraLogic.Instance != null)
        {
            m_Cached3D = CameraLogic.Is3DMode;
            CameraLogic.Is3DMode = true;
            m_fCachedCameraDistance = CameraLogic.Instance.m_fDistance;
            m_MainPlayerXAngle = CameraLogic.Instance.m_fCurXAngle;
            m_MainPlayerYAngle = CameraLogic.Instance.m_fCurYAngle;

            // Without a preview model, the camera target stays where it was.
            if (m_Fakeobj != null && m_Fakeobj.FakeObjModel != null)
            {
                CameraLogic.isFit = IsFitting;
                CameraLogic.Instance.SetTarget(m_Fakeobj.FakeObjModel.transform);
            }
            SetFittingCamera(fDistance, isImmediate, fDown);
        }

        CameraEffectManager.instance.HideBoxBlur();

        if (needSetMask)
        {
            Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.OtherPlayer, true, false);
            Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NPC, true, false);
            Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, true, false);
        }

    }

    /// <summary>
    /// A non-positive distance keeps the current one, and the angles default to 1 and -180. A
    /// mounted preview takes its mount's fitting id; otherwise the current tab's try id is used,
    /// except on the Mount tab. A matching Tab_FittingBase row overrides distance, down and angles.
    /// When TryMountModelId is set, m_Fakeobj must exist.
    /// </summary>
    public void SetFittingCamera(float fDistance = -1.0f, bool isImmediate = false, float fDown = -0.6f)
    {
        float mdistance = fDistance > 0 ? fDistance : CameraLogic.Instance.m_fDistance;
        float mXAngle = 1;
        float mYAngle = -180;

        int nFittingId = -1;
        if (TryMountModelId != -1 && m_Fakeobj.IsOnMount())
        {
            nFittingId = GetFittingIdByMount();
        }
        else
        {
            if (CurrentFittingType != EFittingType.Mount)
                nFittingId = GetTryId(CurrentFittingType);
        }
        if (nFittingId != -1)
        {
            var tabEntity = DataInstance<Tab_FittingBase>.Instance.GetDataById(nFittingId);
            if (tabEntity != null)
            {
                mdistance = tabEntity.Distance;
                fDown = tabEntity.Down;
                mXAngle = tabEntity.Xangle;
                // For example, a Yangle of 30 becomes -150 when immediate and stays 30 when
                // animated.
                mYAngle = isImmediate ? tabEntity.Yangle - 180 : tabEntity.Yangle;
            }
        }
        SetFittingParams(mdistance, fDown, mXAngle, mYAngle, isImmediate);
    }

    /// <summary>
    /// float.MinValue for either angle skips rotation. A rotation is sent only when it differs from
    /// the last pair sent, either snapped or auto-rotated. Distance, down offset and the speed
    /// ratios are always applied.
    /// </summary>
    public void SetFittingParams(float fDistance, float fDown, float fXAngle = float.MinValue, float fYAngle = float.MinValue, bool isImmediate = false)
    {
        float mDistanceStep = CameraLogic.Instance.GetDistance();
        CameraLogic.Instance.m_RotateOutValue = 1;
        CameraLogic.Instance.m_RotateSpeedRatio = 5f;
        if (fXAngle != float.MinValue && fYAngle != float.MinValue)
        {
            if (fXAngle != this.m_fCachedXAngle || fYAngle != this.m_fCachedYAngle)
            {
                if (isImmediate)
                {
                    CameraLogic.Instance.SetImmediateAngle(fXAngle, fYAngle);
                }
                else
                {
                    CameraLogic.Instance.SetCameraAutoRoate(fXAngle, fYAngle, mDistanceStep);
                }
                this.m_fCachedXAngle = fXAngle;
                this.m_fCachedYAngle = fYAngle;
            }
        }

        CameraLogic.Instance.SetCameraDistance(fDistance);
        CameraLogic.Instance.FitDownValue = fDown;
        CameraLogic.Instance.m_DistanceSpeedRatio = 0.3f;
    }

    /// <summary>
    /// Retargets the main player and snaps back to the cached distance and angles with a down
    /// offset of 0. That call runs before the angle cache is zeroed, so it compares against the
    /// fitting angles. The cleared cache makes the next open resend its angles unless they are 0
    /// and 0. It also restores the 3D mode, unhides other players, NPCs and name boards, and ends
    /// fitting mode.
    /// </summary>
    public void CloseFittingCamera()
    {
        CameraLogic.Instance.m_RotateOutValue = 25;

        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            CameraLogic.Instance.SetTarget(Singleton<ObjManager>.Instance.MainPlayer.gameObject.transform);
        }

        SetFittingParams(m_fCachedCameraDistance, 0, m_MainPlayerXAngle, m_MainPlayerYAngle, true);
        m_fCachedXAngle = 0;
        m_fCachedYAngle = 0;

        CameraLogic.isFit = IsFitting;

        CameraLogic.Is3DMode = m_Cached3D;

        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.OtherPlayer, false, false);
        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NPC, false, false);
        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, false, false);

        this.IsFitting = false;
        CameraLogic.isFit = IsFitting;
    }

    #endregion

    #region 外部调用接口

    /// <summary>
    /// Hides the preview; with bNeedDestroy the reference is also dropped, so the next InitFakeObj
    /// builds a new one.
    /// </summary>
    public void DestroyFakeObj(bool bNeedDestroy)
    {
        if (m_Fakeobj != null)
        {
            m_Fakeobj.HideFakeObj(bNeedDestroy);
            if (bNeedDestroy)
            {
                m_Fakeobj = null;
            }
            GameManager.gameManager.ActiveScene.FakeObjHelper.RemoveFakeObj(m_Fakeobj);
        }
    }

    public void ShowFakeObj()
    {
        if (m_Fakeobj != null)
        {
            m_Fakeobj.ShowFakeObj();
        }
    }

    /// <summary>
    /// No null check: the preview must exist. The id is passed straight to FakeObject.RideMount.
    /// </summary>
    public void RideMount(int nMountID)
    {
        m_Fakeobj.RideMount(nMountID);
    }

    /// <summary>
    /// Also requires the preview to exist.
    /// </summary>
    public void UnRideMount()
    {
        m_Fakeobj.UnMount();
    }
    #endregion
}
