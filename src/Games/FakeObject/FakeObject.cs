/*
 * Builds and drives a model shown in a UI panel. initFakeObject resolves the row, or takes a bare
 * path, and InitModel first tears down any earlier model. InitModel then builds a node under the
 * parent with the row's offset, turn and scale, registers with the scene's FakeObjHelper and
 * starts an asynchronous load. OnModelLoaded hands the result to OnModelReady, which sets up
 * animation, wing, stars and weapon and starts the resting animation. Weapons and mounts load the
 * same way, through static callbacks that find this object in their parameters and drop results
 * once the model is gone. Destroy and CleanUp undo the registration and the node.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Games.FakeObject
{
    /// <summary>
    /// A model shown in a panel (the UI's model views): a Tab_FakeObject row (or a bare model
    /// path) put under the scene's fake-object root with the row's offset, turn and scale,
    /// loaded through the host, animated by an ObjAnimModel, with weapon, wing, mount and star
    /// effects for player models. The fake-object camera draws it into the panel's texture
    /// (RDTEX) or straight onto the screen (CAMERA).
    /// </summary>
    public class FakeObject
    {
        /// <summary>
        /// Row the model was built from; null when it was built from a bare path, which disables
        /// offsets, background and ResetPosition.
        /// </summary>
        private Tab_FakeObject m_FakeObjectById;
        /// <summary>
        /// Root built by InitModel; the model, mount and background all sit under it, so destroying
        /// it removes them together.
        /// </summary>
        private GameObject m_FakeObjNode;
        /// <summary>
        /// Holder the loaded model is put into; it sits under m_FakeObjNode, or under the mount's
        /// seat while riding.
        /// </summary>
        private GameObject m_FakeObjModel;
        private GameObject m_MountObj;
        private GameObject m_Background;
        private ObjAnimModel m_ObjAnim;
        /// <summary>
        /// Weapon instances added by OnWeaponLoaded; ClearWeapons destroys them before each new
        /// weapon and on teardown.
        /// </summary>
        private readonly List<GameObject> m_Weapons = new List<GameObject>();
        private GameDefine_Globe.EFakeObjType m_eType;
        private CharModelLoadTask.LoadSingleFinish m_delLoadOver;
        private ROTATE_TYPE m_RotateType = ROTATE_TYPE.NONE;
        /// <summary>
        /// Tab_CharModel id of the shown model, -1 for a bare path; OnModelReady passes it to
        /// InitAnimation.
        /// </summary>
        private int m_nCharModelId = -1;
        /// <summary>
        /// Look values given at init; -1 means not given and makes OnModelReady skip that part.
        /// </summary>
        private int m_nIdleAnimId = -1;
        private int m_nWingId = -1;
        private int m_nStarCount = -1;
        private int m_nMenPai = -1;
        private int m_MountID = -1;
        /// <summary>
        /// Desired visibility, also applied to the model when a load finishes, so a model hidden
        /// while loading does not pop back up.
        /// </summary>
        private bool m_bShowFakeObj;
        /// <summary>
        /// Drag state for MyUpdate: the mouse x of the previous frame and whether the button was
        /// already down then.
        /// </summary>
        private float m_fLastMouseX;
        private bool m_bDragging;

        /// <summary>Degrees the model turns for one pixel of a manual drag.</summary>
        private const float ROTATE_SPEED = 0.5f;

        public Tab_FakeObject FakeObjectById
        {
            get { return m_FakeObjectById; }
        }

        public GameObject FakeObjModel
        {
            get { return m_FakeObjModel; }
        }

        public ObjAnimModel ObjAnim
        {
            get { return m_ObjAnim; }
        }

        public GameObject MountObj
        {
            get { return m_MountObj; }
        }

        public int MountID
        {
            get { return m_MountID; }
            set { m_MountID = value; }
        }

        public int MenPai
        {
            get { return m_nMenPai; }
        }

        /// <summary>The animation the model rests in (the row's AnimaId unless one was given).</summary>
        public int AnimaId
        {
            get
            {
                if (m_nIdleAnimId >= 0)
                {
                    return m_nIdleAnimId;
                }
                // With no given idle and no row, the model rests in the common IDLE animation.
                return m_FakeObjectById != null ? m_FakeObjectById.AnimaId : (int)CharacterDefine.CharacterAnimId.IDLE;
            }
        }

        public bool bShowFakeObj
        {
            get { return m_bShowFakeObj; }
        }

        private static Games.Scene.ActiveScene Scene
        {
            // Null when there is no game manager, which makes registration and ShowFakeObj's scene
            // call no-ops.
            get { return GameManager.gameManager != null ? GameManager.gameManager.ActiveScene : null; }
        }

        #region init
        /// <summary>
        /// Shows the fake object nFakeObjId under parent. The player look (wing, occupation,
        /// stars, activity avatar, kneaded face, hair, sex) applies to player models; -1 keeps
        /// the row's or the main player's. delLoadOver runs when the model has loaded.
        /// </summary>
        public bool initFakeObject(int nFakeObjId, GameObject parent, GameDefine_Globe.EFakeObjType eType, int nIdleAnimId = -1, int nWingId = -1, int nMenPai = -1,
            int nStarCount = -1, int nOldStarCount = -1, int nWeaponModelId = -1, int nActivityAvatarId = -1,
            EFakeObjActivityAvatarType activityAvatarType = EFakeObjActivityAvatarType.Type_UIShow, CharModelLoadTask.LoadSingleFinish delLoadOver = null,
            WELTATROKneadFaceFinalData kneadFaceData = null, int nHairId = -1, int nSex = -1,
            MODEL_BG_TYPE modelBgType = MODEL_BG_TYPE.NONE, RENDER_MODE renderMode = RENDER_MODE.RDTEX, ROTATE_TYPE rotateType = ROTATE_TYPE.NONE)
        {
            // A missing row or model returns false before anything is torn down, so the current
            // model stays as it was.
            Tab_FakeObject fakeData = DataInstance<Tab_FakeObject>.Instance.GetDataById(nFakeObjId);
            if (fakeData == null)
            {
                return false;
            }
            Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(fakeData.CharModelId);
            if (charModel == null)
            {
                return false;
            }
            m_FakeObjectById = fakeData;
            m_nCharModelId = charModel.Id;
            return InitModel(charModel.ResPath, parent, eType, nIdleAnimId, nWingId, nMenPai, nStarCount, nWeaponModelId, delLoadOver, modelBgType, renderMode, rotateType);
        }

        /// <summary>The row's model as it is, with no player look (an NPC or boss model).</summary>
        public bool initFakeObject(int nFakeObjId, GameObject parent)
        {
            // KingNpc is not MainPlayer, so MenPai stays -1 and no occupation-based default is
            // looked up.
            return initFakeObject(nFakeObjId, parent, GameDefine_Globe.EFakeObjType.KingNpc);
        }

        /// <summary>The same for a bare model path (no fake-object row: no offset, turn or background).</summary>
        public bool initFakeObject(string resPath, GameObject parent, GameDefine_Globe.EFakeObjType eType, int nIdleAnimId = -1, int nWingId = -1, int nMenPai = -1,
            int nStarCount = -1, int nOldStarCount = -1, int nWeaponModelId = -1, int nActivityAvatarId = -1,
            EFakeObjActivityAvatarType activityAvatarType = EFakeObjActivityAvatarType.Type_UIShow, CharModelLoadTask.LoadSingleFinish delLoadOver = null,
            WELTATROKneadFaceFinalData kneadFaceData = null, int nHairId = -1, int nSex = -1,
            MODEL_BG_TYPE modelBgType = MODEL_BG_TYPE.NONE, RENDER_MODE renderMode = RENDER_MODE.RDTEX, ROTATE_TYPE rotateType = ROTATE_TYPE.NONE)
        {
            if (string.IsNullOrEmpty(resPath))
            {
                return false;
            }
            // Clearing the row makes InitModel skip the offset, turn, scale and background.
            m_FakeObjectById = null;
            m_nCharModelId = -1;
            return InitModel(resPath, parent, eType, nIdleAnimId, nWingId, nMenPai, nStarCount, nWeaponModelId, delLoadOver, modelBgType, renderMode, rotateType);
        }

        private bool InitModel(string resPath, GameObject parent, GameDefine_Globe.EFakeObjType eType, int nIdleAnimId, int nWingId, int nMenPai, int nStarCount, int nWeaponModelId,
            CharModelLoadTask.LoadSingleFinish delLoadOver, MODEL_BG_TYPE modelBgType, RENDER_MODE renderMode, ROTATE_TYPE rotateType)
        {
            // A null parent fails before DestroyModel, leaving the old model in place.
            if (parent == null)
            {
                return false;
            }
            // The earlier node, with everything under it, is destroyed before the new one is
            // built, so one FakeObject shows one model at a time.
            DestroyModel();
            m_eType = eType;
            m_nIdleAnimId = nIdleAnimId;
            m_nWingId = nWingId;
            m_nStarCount = nStarCount;
            // A missing occupation falls back to the main player's only for MainPlayer models; for
            // example, -1 with KingNpc stays -1.
            m_nMenPai = nMenPai >= 0 || eType != GameDefine_Globe.EFakeObjType.MainPlayer ? nMenPai : GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
            m_delLoadOver = delLoadOver;
            m_RotateType = rotateType;

            m_FakeObjNode = new GameObject("FakeObj_" + (m_FakeObjectById != null ? m_FakeObjectById.Id.ToString() : resPath));
            // New objects take the parent's layer; OnModelReady and OnMountLoaded push that layer
            // down to the loaded models.
            m_FakeObjNode.layer = parent.layer;
            m_FakeObjNode.transform.SetParent(parent.transform, false);
            if (m_FakeObjectById != null)
            {
                m_FakeObjNode.transform.localPosition = new Vector3(m_FakeObjectById.XOffSet, m_FakeObjectById.YOffSet, m_FakeObjectById.ZOffset);
                m_FakeObjNode.transform.localRotation = Quaternion.Euler(m_FakeObjectById.XRotation, m_FakeObjectById.YRotation, m_FakeObjectById.ZRotation);
                // A scale of 0 or less counts as 1.
                m_FakeObjNode.transform.localScale = Vector3.one * (m_FakeObjectById.Scale > 0f ? m_FakeObjectById.Scale : 1f);
            }

            // The model holder is a copy of the NPC root prefab when one exists, otherwise an
            // empty object.
            m_FakeObjModel = GameManager.NpcRootPrefab != null ? (GameObject)Object.Instantiate(GameManager.NpcRootPrefab) : new GameObject();
            m_FakeObjModel.name = "FakeObjModel";
            m_FakeObjModel.layer = parent.layer;
            m_FakeObjModel.transform.SetParent(m_FakeObjNode.transform, false);
            m_FakeObjModel.transform.localPosition = Vector3.zero;
            m_FakeObjModel.transform.localRotation = Quaternion.identity;
            m_FakeObjModel.transform.localScale = Vector3.one;

            // A background needs a row with a BGPath and a background type other than NONE.
            if (modelBgType != MODEL_BG_TYPE.NONE && m_FakeObjectById != null && !string.IsNullOrEmpty(m_FakeObjectById.BGPath))
            {
                m_Background = ResourceManager.InstantiateResource(m_FakeObjectById.BGPath, "FakeObjBg") as GameObject;
                if (m_Background != null)
                {
                    m_Background.transform.SetParent(m_FakeObjNode.transform, false);
                }
            }

            // Registering with the helper is what gets MyUpdate called; the render mode switches
            // before the model appears.
            Games.Scene.ActiveScene scene = Scene;
            if (scene != null && scene.FakeObjHelper != null)
            {
                scene.FakeObjHelper.SwitchRenderMode(renderMode);
                scene.FakeObjHelper.AddFakeObj(this);
            }
            // The load is asynchronous. OnModelLoaded expects this object in param1 and the weapon
            // id in param3, and m_ObjAnim stays null until it runs.
            ObjManager.ReloadModel(m_FakeObjModel, resPath, this, true, m_nCharModelId, OnModelLoaded, nWeaponModelId);
            // Reports success as soon as the load is started, not when it completes.
            m_bShowFakeObj = true;
            return true;
        }

        private static void OnModelLoaded(string modelName, GameObject resObj, object param1, object param2, object param3)
        {
            FakeObject fakeObj = param1 as FakeObject;
            // A result whose parent is not the current holder, for example after a rebuild or
            // teardown while loading, is destroyed instead of used.
            if (fakeObj == null || fakeObj.m_FakeObjModel == null || resObj.transform.parent != fakeObj.m_FakeObjModel.transform)
            {
                Object.Destroy(resObj);
                return;
            }
            fakeObj.OnModelReady(modelName, resObj, param3 is int ? (int)param3 : -1);
        }

        private void OnModelReady(string modelName, GameObject resObj, int nWeaponModelId)
        {
            // The loaded model takes the holder's layer so it draws with the rest of the fake
            // object.
            NGUITools.SetChildLayer(resObj.transform, m_FakeObjModel.layer);
            m_ObjAnim = ComponentFactory.Inst.CheckAndCreateComponent<ObjAnimModel>(m_FakeObjModel);
            if (m_ObjAnim != null)
            {
                if (m_ObjAnim.m_EffectLogic == null)
                {
                    // EffectLogic is created before InitAnimation so the animation's start effects
                    // have somewhere to play.
                    m_ObjAnim.m_EffectLogic = ComponentFactory.Inst.CheckAndCreateComponent<EffectLogic>(m_FakeObjModel);
                }
                m_ObjAnim.m_EffectLogic.InitEffect(m_FakeObjModel, true);
                m_ObjAnim.InitAnimation(m_nCharModelId);
                if (m_nStarCount >= 0)
                {
                    m_ObjAnim.StarCount = m_nStarCount;
                }
                if (m_nWingId >= 0)
                {
                    m_ObjAnim.InitWing(m_nWingId);
                    m_ObjAnim.PlayWingEffect();
                }
            }
            bool bPlayer = m_FakeObjectById != null && m_FakeObjectById.IsPlayer;
            // Player rows get a weapon even when none was given: the occupation's DefaultWeapon,
            // looked up by m_nMenPai.
            if (bPlayer || nWeaponModelId >= 0)
            {
                int nWeapon = nWeaponModelId;
                if (nWeapon < 0)
                {
                    Tab_OccupationBase occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(m_nMenPai);
                    nWeapon = occupation != null ? occupation.DefaultWeapon : -1;
                }
                InitFakeObjWeapon(m_FakeObjModel, nWeapon, null);
            }
            if (m_nStarCount >= 0)
            {
                // Stars are applied as a change from 0 to the given count.
                Utils.OnEquipStarCountChange(m_FakeObjModel, 0, m_nStarCount, m_nMenPai);
            }
            m_FakeObjModel.SetActive(m_bShowFakeObj);
            // Restarts the resting animation even if the new model was already in it.
            PlayLeisureAnim(true);
            if (m_delLoadOver != null)
            {
                // The caller's callback receives this FakeObject as its third argument.
                m_delLoadOver(modelName, resObj, this, null, null);
            }
        }
        #endregion

        #region weapon
        /// <summary>Puts the weapon (Tab_WeaponModel) on the model's bind points, in the avatar colours given.</summary>
        public void InitFakeObjWeapon(GameObject model, int nWeaponModelId, List<AvatarColorInfo> avatarColors)
        {
            Tab_WeaponModel weapon = DataInstance<Tab_WeaponModel>.Instance.GetDataById(nWeaponModelId);
            // A null model or unknown weapon id returns before ClearWeapons, so the current
            // weapons stay.
            if (model == null || weapon == null)
            {
                return;
            }
            ClearWeapons();
            for (int i = 0; i < weapon.ResPathList.Count; i++)
            {
                string path = weapon.ResPathList[i];
                // Empty paths and paths containing "nil" or "Nil" are not loaded.
                if (string.IsNullOrEmpty(path) || path.Contains("nil") || path.Contains("Nil"))
                {
                    continue;
                }
                // Parameter list read by OnWeaponLoaded: bind point (null when the bind point list
                // is shorter), weapon id, avatar colours.
                List<object> param = new List<object>();
                param.Add(i < weapon.BindPointList.Count ? weapon.BindPointList[i] : null);
                param.Add(nWeaponModelId);
                param.Add(avatarColors);
                Singleton<ObjManager>.Instance.ReloadWeapon(model, path, OnWeaponLoaded, param, this);
            }
        }

        private static void OnWeaponLoaded(string modelName, GameObject resObj, object param1, object param2, object param3)
        {
            FakeObject fakeObj = param2 as FakeObject;
            if (fakeObj == null || fakeObj.m_FakeObjModel == null)
            {
                Object.Destroy(resObj);
                return;
            }
            // Every load that finishes while the model exists is kept in m_Weapons, so teardown
            // can destroy it.
            fakeObj.m_Weapons.Add(resObj);
            List<object> param = param1 as List<object>;
            List<AvatarColorInfo> colors = param != null && param.Count > 2 ? param[2] as List<AvatarColorInfo> : null;
            // Recolouring uses the weapon id and colours from the parameter list and is skipped
            // when no colours were given.
            if (colors != null && param[1] is int)
            {
                FittingTool.ChangePlayerWeaponModelColor(fakeObj.m_FakeObjModel, (int)param[1], colors);
            }
        }

        /// <summary>
        /// Only deactivates the weapons; they stay in m_Weapons until the next weapon change or
        /// teardown.
        /// </summary>
        public void HideWeapons()
        {
            for (int i = 0; i < m_Weapons.Count; i++)
            {
                if (m_Weapons[i] != null)
                {
                    m_Weapons[i].SetActive(false);
                }
            }
        }

        private void ClearWeapons()
        {
            for (int i = 0; i < m_Weapons.Count; i++)
            {
                if (m_Weapons[i] != null)
                {
                    Object.Destroy(m_Weapons[i]);
                }
            }
            m_Weapons.Clear();
        }
        #endregion

        #region look changes
        /// <summary>Shows the main player's current cloth or weapon on the model.</summary>
        public void ChangeModel(EEquipPoint point)
        {
            Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
            if (player == null || m_FakeObjModel == null)
            {
                return;
            }
            // Other equip points are ignored.
            if (point == EEquipPoint.EEquip_Weapon)
            {
                InitFakeObjWeapon(m_FakeObjModel, player.ShowFakeWeaponModelId, player.AvatarColorInfos);
                return;
            }
            if (point == EEquipPoint.EEquip_Clothes)
            {
                Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(player.ShowFakeObjModelId);
                if (charModel != null)
                {
                    m_nCharModelId = charModel.Id;
                    // The cloth reload also passes the weapon id, so OnModelReady re-equips the
                    // weapon on the new model.
                    ObjManager.ReloadModel(m_FakeObjModel, charModel.ResPath, this, true, charModel.Id, OnModelLoaded, player.ShowFakeWeaponModelId);
                }
            }
        }

        public void ChangeStarCount(int nOldStarCount, int nNewStarCount)
        {
            // Stored so a model loaded later gets the new count.
            m_nStarCount = nNewStarCount;
            if (m_ObjAnim != null)
            {
                m_ObjAnim.StarCount = nNewStarCount;
            }
            if (m_FakeObjModel != null)
            {
                Utils.OnEquipStarCountChange(m_FakeObjModel, nOldStarCount, nNewStarCount, m_nMenPai);
            }
        }
        #endregion

        #region mount
        public bool IsOnMount()
        {
            // Both the mount object and an id are needed; UnMount clears both.
            return m_MountObj != null && m_MountID >= 0;
        }

        /// <summary>Sits the model on the mount nMountID (Tab_CharMount row, as PetMount.ModelID and TeamShip.CharMountID name it), in its Tab_CharModel model.</summary>
        public void RideMount(int nMountID)
        {
            Tab_CharMount mount = DataInstance<Tab_CharMount>.Instance.GetDataById(nMountID);
            Tab_CharModel mountModel = mount != null ? DataInstance<Tab_CharModel>.Instance.GetDataById(mount.ModelId) : null;
            // An unknown mount row or model, or no node yet, leaves any current mount as it is.
            if (mountModel == null || m_FakeObjNode == null)
            {
                return;
            }
            // Any earlier mount is removed first, which also puts the model back under the node.
            UnMount();
            m_MountID = nMountID;
            m_MountObj = new GameObject("Mount");
            m_MountObj.layer = m_FakeObjNode.layer;
            m_MountObj.transform.SetParent(m_FakeObjNode.transform, false);
            ObjManager.ReloadModel(m_MountObj, mountModel.ResPath, this, true, mountModel.Id, OnMountLoaded, null);
        }

        private static void OnMountLoaded(string modelName, GameObject resObj, object param1, object param2, object param3)
        {
            FakeObject fakeObj = param1 as FakeObject;
            if (fakeObj == null || fakeObj.m_MountObj == null || fakeObj.m_FakeObjModel == null)
            {
                Object.Destroy(resObj);
                return;
            }
            NGUITools.SetChildLayer(resObj.transform, fakeObj.m_MountObj.layer);
            Transform seat = ObjManager.FindChild(resObj.transform, "RidePoint");
            // The model moves onto the mount's RidePoint child, or onto the mount root when there
            // is none.
            fakeObj.m_FakeObjModel.transform.SetParent(seat != null ? seat : fakeObj.m_MountObj.transform, false);
            fakeObj.m_FakeObjModel.transform.localPosition = Vector3.zero;
            fakeObj.m_FakeObjModel.transform.localRotation = Quaternion.identity;
            // Switches to the riding stand animation once seated.
            fakeObj.PlayAnim((int)CharacterDefine.CharacterAnimId.RIDE_STAND);
        }

        public void UnMount()
        {
            if (m_FakeObjModel != null && m_FakeObjNode != null)
            {
                // Puts the model back at the node's origin; its row offset lives on the node, so
                // nothing else needs restoring.
                m_FakeObjModel.transform.SetParent(m_FakeObjNode.transform, false);
                m_FakeObjModel.transform.localPosition = Vector3.zero;
                m_FakeObjModel.transform.localRotation = Quaternion.identity;
            }
            if (m_MountObj != null)
            {
                Object.Destroy(m_MountObj);
                m_MountObj = null;
            }
            m_MountID = -1;
        }
        #endregion

        #region animation
        /// <summary>Plays the resting animation (again at once when bRestart).</summary>
        public void PlayLeisureAnim(bool bRestart = false)
        {
            if (m_ObjAnim == null || m_ObjAnim.AnimLogic == null)
            {
                return;
            }
            // Without bRestart, the resting animation is started only if something else is
            // playing, so an idle loop is not cut short.
            if (bRestart || m_ObjAnim.AnimLogic.CurAnimId != AnimaId)
            {
                m_ObjAnim.AnimLogic.Play(AnimaId);
            }
        }

        public void PlayAnim()
        {
            PlayLeisureAnim(true);
        }

        public void PlayAnim(int nAnimId)
        {
            if (m_ObjAnim != null && m_ObjAnim.AnimLogic != null)
            {
                m_ObjAnim.AnimLogic.Play(nAnimId);
            }
        }
        #endregion

        #region show
        public void ShowFakeObj()
        {
            m_bShowFakeObj = true;
            Games.Scene.ActiveScene scene = Scene;
            if (scene != null)
            {
                // The scene is told as well, so a panel that was hidden by the scene shows again.
                scene.ShowFakeObj();
            }
            if (m_FakeObjNode != null)
            {
                m_FakeObjNode.SetActive(true);
            }
            if (m_FakeObjModel != null)
            {
                m_FakeObjModel.SetActive(true);
            }
        }

        /// <summary>Hides the model (and destroys it when bDestroy).</summary>
        public void HideFakeObj(bool bDestroy = false)
        {
            m_bShowFakeObj = false;
            // Destroying also unregisters from the helper, so the object needs a new init before
            // it can show again.
            if (bDestroy)
            {
                Destroy();
                return;
            }
            // Only the node is hidden; showing again re-enables both the node and the model.
            if (m_FakeObjNode != null)
            {
                m_FakeObjNode.SetActive(false);
            }
        }

        /// <summary>Shows or hides the model itself, keeping mount and background.</summary>
        public void ShowFakeObjModel(bool bShow)
        {
            // The node stays active, so the mount and background remain on screen.
            if (m_FakeObjModel != null)
            {
                m_FakeObjModel.SetActive(bShow);
            }
        }

        /// <summary>Back to the row's place and turn (after a manual turn).</summary>
        public void ResetPosition()
        {
            // Does nothing for bare-path models, which have no row to restore.
            if (m_FakeObjNode == null || m_FakeObjectById == null)
            {
                return;
            }
            m_FakeObjNode.transform.localPosition = new Vector3(m_FakeObjectById.XOffSet, m_FakeObjectById.YOffSet, m_FakeObjectById.ZOffset);
            m_FakeObjNode.transform.localRotation = Quaternion.Euler(m_FakeObjectById.XRotation, m_FakeObjectById.YRotation, m_FakeObjectById.ZRotation);
        }
        #endregion

        /// <summary>Turns the model with a drag when it may be turned by hand (FakeObjectHelper calls this each frame).</summary>
        public void MyUpdate()
        {
            if (m_RotateType != ROTATE_TYPE.Manual || m_FakeObjNode == null || !m_bShowFakeObj)
            {
                return;
            }
            // The first frame of a press only records the mouse x; turning starts on the next
            // frame. For example, moving from x 500 to 490 turns the node (500 - 490) * 0.5 = 5
            // degrees about its local Y axis.
            float fMouseX = Input.mousePosition.x;
            if (Input.GetMouseButton(0))
            {
                if (m_bDragging)
                {
                    m_FakeObjNode.transform.Rotate(0f, (m_fLastMouseX - fMouseX) * ROTATE_SPEED, 0f);
                }
                m_bDragging = true;
            }
            else
            {
                // Releasing ends the drag, so the next press does not jump by the distance moved
                // in between.
                m_bDragging = false;
            }
            m_fLastMouseX = fMouseX;
        }

        private void DestroyModel()
        {
            // Weapons are destroyed through their list; the mount, background and model go with
            // the node.
            ClearWeapons();
            m_ObjAnim = null;
            m_MountObj = null;
            m_Background = null;
            m_FakeObjModel = null;
            if (m_FakeObjNode != null)
            {
                Object.Destroy(m_FakeObjNode);
                m_FakeObjNode = null;
            }
        }

        /// <summary>Destroys the model and leaves the fake-object list.</summary>
        public void Destroy()
        {
            Games.Scene.ActiveScene scene = Scene;
            if (scene != null && scene.FakeObjHelper != null)
            {
                // Unregistered first so the helper stops calling MyUpdate on a model being torn
                // down.
                scene.FakeObjHelper.RemoveFakeObj(this);
            }
            DestroyModel();
            m_bShowFakeObj = false;
        }

        /// <summary>Forgets the row and the look, destroying the model; the object can be initialised again.</summary>
        public void CleanUp()
        {
            // Besides destroying the model, resets every look value and the rotate mode to what a
            // fresh object has.
            Destroy();
            m_FakeObjectById = null;
            m_nCharModelId = -1;
            m_nIdleAnimId = -1;
            m_nWingId = -1;
            m_nStarCount = -1;
            m_nMenPai = -1;
            m_MountID = -1;
            m_delLoadOver = null;
            m_RotateType = ROTATE_TYPE.NONE;
        }
    }
}
