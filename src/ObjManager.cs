using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The scene's objects by server id. Create messages queue NPCs and other players in the
/// showing list (a move or stop that comes before the object exists updates the queued data);
/// LateUpdateObj creates a few of them a frame. The main player is made from the enter-scene
/// cache and survives scene changes; everything else goes when the scene changes.
/// </summary>
public class ObjManager : Singleton<ObjManager>
{
    /// <summary>Objects created from the showing list in one frame.</summary>
    private const int CREATE_PER_FRAME = 5;

    private readonly Dictionary<int, Obj> m_ObjPools = new Dictionary<int, Obj>();
    private readonly List<Obj> m_ObjPoolsValues = new List<Obj>();
    private readonly Dictionary<int, KeyValuePair<GameDefine_Globe.OBJ_TYPE, Obj_Init_Data>> m_ShowingList = new Dictionary<int, KeyValuePair<GameDefine_Globe.OBJ_TYPE, Obj_Init_Data>>();
    private readonly List<int> m_ShowingOrder = new List<int>();
    private GameObject m_ObjRoot;
    private GameDefine_Globe.HideMask m_HideMask;
    /// <summary>At most this many other players are shown (nearest first); -1 shows all.</summary>
    private int m_nMaxShowPlayers = -1;
    private readonly HashSet<int> m_HiddenPlayers = new HashSet<int>();

    public Obj_MainPlayer m_MainPlayer;

    public Obj_MainPlayer MainPlayer
    {
        get { return m_MainPlayer; }
    }

    /// <summary>Every object of the scene (the main player too); do not change the list.</summary>
    public List<Obj> ObjPoolsValues
    {
        get { return m_ObjPoolsValues; }
    }

    private Transform ObjRoot
    {
        get
        {
            if (m_ObjRoot == null)
            {
                m_ObjRoot = new GameObject("ObjRoot");
            }
            return m_ObjRoot.transform;
        }
    }

    #region find
    public bool IsObjExist(int nServerID)
    {
        return m_ObjPools.ContainsKey(nServerID);
    }

    public Obj FindObjInScene(int nServerID)
    {
        Obj obj;
        m_ObjPools.TryGetValue(nServerID, out obj);
        return obj;
    }

    public Obj_Character FindObjCharacterInScene(int nServerID)
    {
        return FindObjInScene(nServerID) as Obj_Character;
    }

    /// <summary>A living character of the table row; the nearest to the main player when bNearest.</summary>
    public Obj_Character FindObjCharacterInSceneByRoleBaseId(int nRoleBaseId, bool bNearest = false)
    {
        return FindByRoleBaseId(nRoleBaseId, bNearest, false);
    }

    public Obj_Character FindMonsterInSceneByRoleBaseId(int nRoleBaseId, bool bNearest = false)
    {
        return FindByRoleBaseId(nRoleBaseId, bNearest, true);
    }

    private Obj_Character FindByRoleBaseId(int nRoleBaseId, bool bNearest, bool bOnlyNpc)
    {
        Obj_Character found = null;
        float fMinDis = float.MaxValue;
        for (int i = 0; i < m_ObjPoolsValues.Count; i++)
        {
            Obj_Character character = m_ObjPoolsValues[i] as Obj_Character;
            if (character == null || character.IsDie() || character.BaseAttr == null || character.BaseAttr.RoleBaseID != nRoleBaseId)
            {
                continue;
            }
            if (bOnlyNpc && !(character is Obj_NPC))
            {
                continue;
            }
            if (!bNearest || m_MainPlayer == null)
            {
                return character;
            }
            float fDis = Vector3.Distance(character.Position, m_MainPlayer.Position);
            if (fDis < fMinDis)
            {
                fMinDis = fDis;
                found = character;
            }
        }
        return found;
    }

    public List<Obj_NPC> FindNpcLstByType(NPCType type)
    {
        List<Obj_NPC> list = new List<Obj_NPC>();
        for (int i = 0; i < m_ObjPoolsValues.Count; i++)
        {
            Obj_NPC npc = m_ObjPoolsValues[i] as Obj_NPC;
            if (npc != null && npc.NPCType == type)
            {
                list.Add(npc);
            }
        }
        return list;
    }

    /// <summary>The data of an object that is queued but not created yet, or null.</summary>
    public Obj_Init_Data GetInitDataFromShowingNpc(int nServerID)
    {
        KeyValuePair<GameDefine_Globe.OBJ_TYPE, Obj_Init_Data> pair;
        if (m_ShowingList.TryGetValue(nServerID, out pair))
        {
            return pair.Value;
        }
        return null;
    }

    public void RemoveObjInShowingList(int nServerID)
    {
        if (m_ShowingList.Remove(nServerID))
        {
            m_ShowingOrder.Remove(nServerID);
        }
    }
    #endregion

    #region create
    /// <summary>Queues an NPC/monster or another player; LateUpdateObj creates it.</summary>
    public void NewCharacterObj(GameDefine_Globe.OBJ_TYPE type, Obj_Init_Data initData)
    {
        if (initData == null || IsObjExist(initData.m_ServerID))
        {
            return;
        }
        if (!m_ShowingList.ContainsKey(initData.m_ServerID))
        {
            m_ShowingOrder.Add(initData.m_ServerID);
        }
        m_ShowingList[initData.m_ServerID] = new KeyValuePair<GameDefine_Globe.OBJ_TYPE, Obj_Init_Data>(type, initData);
    }

    private Obj_Character CreateCharacterObj(GameDefine_Globe.OBJ_TYPE type, Obj_Init_Data initData)
    {
        GameObject template = type == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER ? GameManager.OtherPlayerRootPrefab : GameManager.NpcRootPrefab;
        GameObject go = template != null ? (GameObject)Object.Instantiate(template) : new GameObject();
        go.name = type + "_" + initData.m_ServerID;
        go.transform.SetParent(ObjRoot, false);
        Obj_Character character;
        if (type == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
        {
            character = ObjFactory.Inst.CheckAndCreateObj<Obj_OtherPlayer>(go);
        }
        else
        {
            character = ObjFactory.Inst.CheckAndCreateObj<Obj_NPC>(go);
        }
        if (!character.Init(initData))
        {
            ObjFactory.Inst.RemoveComponent(character);
            Object.Destroy(go);
            return null;
        }
        AddPoolObj(character);
        character.ResetVisibal();
        return character;
    }

    /// <summary>Makes (or moves into the new scene) the main player from the enter-scene cache.</summary>
    public Obj_MainPlayer CreateMainPlayer()
    {
        PlayerEnterSceneCache cache = GameManager.gameManager.PlayerDataPool.EnterSceneCache;
        if (m_MainPlayer == null || m_MainPlayer.gameObject == null)
        {
            GameObject go = new GameObject("MainPlayer");
            Object.DontDestroyOnLoad(go);
            m_MainPlayer = ObjFactory.Inst.CheckAndCreateObj<Obj_MainPlayer>(go);
            // The factory runs no Awake; the main player's hooks it up (events, follow transform).
            m_MainPlayer.Awake();
        }
        else
        {
            RemovePoolObj(m_MainPlayer);
        }
        m_MainPlayer.ServerID = cache.EnterSceneServerID;
        m_MainPlayer.GUID = cache.Guid;
        if (m_MainPlayer.BaseAttr != null)
        {
            m_MainPlayer.BaseAttr.Level = cache.Level;
            m_MainPlayer.BaseAttr.ChangeJobLevel = cache.ChangeJobLevel;
        }
        m_MainPlayer.ModelID = cache.EnterSceneCharModelID;
        m_MainPlayer.CurWeaponModelID = cache.WeaponModelID;
        m_MainPlayer.CurHairModelID = cache.HairModelID;
        m_MainPlayer.BindParent = cache.MainBindParent;
        m_MainPlayer.OnPlayerEnterScene();
        if (m_MainPlayer.ModelNode == null)
        {
            m_MainPlayer.ReloadCharModel();
        }
        m_MainPlayer.Rotation = Utils.DirServerToClient(cache.FaceDir);
        m_MainPlayer.SetDie(cache.Die);
        AddPoolObj(m_MainPlayer);
        return m_MainPlayer;
    }

    public GameObject CreateGroupPointObj(Obj_Group_InitData initData)
    {
        if (initData == null || IsObjExist(initData.m_nServerId))
        {
            return null;
        }
        GameObject go = new GameObject("GroupPoint_" + initData.m_nServerId);
        go.transform.SetParent(ObjRoot, false);
        Obj_GroupPoint groupPoint = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(go);
        if (!groupPoint.Init(initData))
        {
            ObjFactory.Inst.RemoveComponent(groupPoint);
            Object.Destroy(go);
            return null;
        }
        AddPoolObj(groupPoint);
        return go;
    }

    /// <summary>A client-side mission effect of the scene; it is not kept by server id.</summary>
    public GameObject CreateMissionSceneEffectObj(int nMissionSceneEffectId)
    {
        GameObject go = new GameObject("MissionSceneEffect_" + nMissionSceneEffectId);
        Obj_MissionSceneEffectClient effect = ObjFactory.Inst.CheckAndCreateObj<Obj_MissionSceneEffectClient>(go);
        effect.Init(nMissionSceneEffectId);
        return go;
    }

    public void AddPoolObj(Obj obj)
    {
        if (obj == null)
        {
            return;
        }
        Obj old;
        if (m_ObjPools.TryGetValue(obj.ServerID, out old) && old != obj)
        {
            RemoveObj(obj.ServerID);
        }
        m_ObjPools[obj.ServerID] = obj;
        if (!m_ObjPoolsValues.Contains(obj))
        {
            m_ObjPoolsValues.Add(obj);
        }
    }

    private void RemovePoolObj(Obj obj)
    {
        Obj pooled;
        if (m_ObjPools.TryGetValue(obj.ServerID, out pooled) && pooled == obj)
        {
            m_ObjPools.Remove(obj.ServerID);
        }
        m_ObjPoolsValues.Remove(obj);
    }
    #endregion

    #region model loading
    /// <summary>
    /// Loads the model at resPath as the "Model" child of parent (replacing the old one when
    /// bReplace); delFinish then gets the model with owner, nModelId and param.
    /// </summary>
    public static void ReloadModel(GameObject parent, string resPath, object owner, bool bReplace, int nModelId, CharModelLoadTask.LoadSingleFinish delFinish, object param)
    {
        if (parent == null || string.IsNullOrEmpty(resPath))
        {
            return;
        }
        if (bReplace)
        {
            Transform old = parent.transform.Find("Model");
            if (old != null)
            {
                old.SetParent(null);
                Object.Destroy(old.gameObject);
            }
        }
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask(resPath, parent.layer, parent,
            delegate (string modelName, GameObject resObj, object param1, object param2, object param3)
            {
                if (parent == null)
                {
                    Object.Destroy(resObj);
                    return;
                }
                resObj.name = "Model";
                if (delFinish != null)
                {
                    delFinish(modelName, resObj, param1, param2, param3);
                }
            }, owner, nModelId, param));
    }

    /// <summary>A group point's model arrived: its animations and effects bind to it.</summary>
    public static void AsycReloadGroupPointModelOver(string modelName, GameObject resObj, object param1, object param2, object param3)
    {
        Obj_GroupPoint groupPoint = param1 as Obj_GroupPoint;
        if (groupPoint == null || groupPoint.gameObject == null)
        {
            Object.Destroy(resObj);
            return;
        }
        Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById((int)param2);
        if (charModel != null)
        {
            groupPoint.InitAnimation(charModel);
        }
        groupPoint.InitEffect();
    }

    /// <summary>
    /// Loads an artifact's model onto its stand (parent); when it arrives the stand's control takes
    /// it as its model and replays its idle animation and its gray state.
    /// </summary>
    public static void ReloadArtifactModel(GameObject parent, string resPath, Tab_ArtifactBase artifact, ArtifactMoveControl moveControl)
    {
        ReloadModel(parent, resPath, moveControl, true, artifact != null ? artifact.Id : -1,
            delegate (string modelName, GameObject resObj, object param1, object param2, object param3)
            {
                if (moveControl == null)
                {
                    return;
                }
                moveControl.ModelObj = resObj;
                moveControl.ChangeAnima();
            }, artifact);
    }

    /// <summary>A team member's model in the team view (tParam: the member, its Tab_CharModel row).</summary>
    public static void ReloadTeamFakeModel(int nPos, string resPath, Games.FakeObject.TeamFakeObject teamFake, List<object> tParam)
    {
        if (teamFake == null || nPos < 0 || nPos >= teamFake.FakeObjModel.Length || teamFake.FakeObjModel[nPos] == null)
        {
            return;
        }
        GameObject root = teamFake.FakeObjModel[nPos];
        ReloadModel(root, resPath, teamFake, true, nPos,
            delegate (string modelName, GameObject resObj, object param1, object param2, object param3)
            {
                List<object> list = param3 as List<object>;
                TeamMemberUnit unit = list != null && list.Count > 0 ? list[0] as TeamMemberUnit : null;
                Tab_CharModel charModel = list != null && list.Count > 1 ? list[1] as Tab_CharModel : null;
                ObjAnimModel anim = ComponentFactory.Inst.CheckAndCreateComponent<ObjAnimModel>(root);
                if (anim != null && charModel != null)
                {
                    anim.InitAnimation(charModel.Id);
                }
                teamFake.ObjAnim[nPos] = anim;
                if (unit != null)
                {
                    if (anim != null)
                    {
                        anim.StarCount = unit.StarCount;
                        anim.InitWing(unit.WingId);
                    }
                    teamFake.InitTeamMemberWeaponModel(root, unit, nPos);
                }
            }, tParam);
    }

    /// <summary>
    /// Loads a weapon part onto root; when param1 is a list whose first entry is a bind point name,
    /// the weapon goes onto that point of the model. delFinish then gets the weapon.
    /// </summary>
    public void ReloadWeapon(GameObject root, string resPath, CharModelLoadTask.LoadSingleFinish delFinish, object param1 = null, object param2 = null)
    {
        if (root == null || string.IsNullOrEmpty(resPath))
        {
            return;
        }
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask(resPath, root.layer, root,
            delegate (string modelName, GameObject resObj, object p1, object p2, object p3)
            {
                if (root == null)
                {
                    Object.Destroy(resObj);
                    return;
                }
                List<object> list = p1 as List<object>;
                string bindPoint = list != null && list.Count > 0 ? list[0] as string : null;
                Transform point = string.IsNullOrEmpty(bindPoint) ? null : FindChild(root.transform, bindPoint);
                if (point != null)
                {
                    resObj.transform.SetParent(point, false);
                    resObj.transform.localPosition = Vector3.zero;
                    resObj.transform.localRotation = Quaternion.identity;
                }
                if (delFinish != null)
                {
                    delFinish(modelName, resObj, p1, p2, p3);
                }
            }, param1, param2));
    }

    /// <summary>
    /// The role model of the select/create-role screen: made once per model id under root and
    /// kept in models; onFinish runs when it is ready (at once when it is already there). The
    /// model gets its animation, its effect logic and the weapon nShowWeaponId.
    /// </summary>
    public void InitCreateRoleModel(GameObject root, Dictionary<int, GameObject> models, int nIndex, Tab_CreatePlayer createPlayer, int nShowModelId, int nShowWeaponId,
        bool bSelect, CharListUnit charUnit, bool bBloodAwaken, SelectRoleUILogic owner, Action onFinish)
    {
        GameObject model;
        if (models.TryGetValue(nShowModelId, out model) && model != null)
        {
            if (onFinish != null)
            {
                onFinish();
            }
            return;
        }
        Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(nShowModelId);
        if (charModel == null || root == null)
        {
            return;
        }
        model = GameManager.NpcRootPrefab != null ? (GameObject)Object.Instantiate(GameManager.NpcRootPrefab) : new GameObject();
        model.name = "RoleModel_" + nShowModelId;
        model.layer = root.layer;
        model.transform.SetParent(root.transform, false);
        model.transform.localPosition = Vector3.zero;
        model.SetActive(false);
        models[nShowModelId] = model;
        GameObject roleModel = model;
        ReloadModel(model, charModel.ResPath, owner, true, nShowModelId,
            delegate (string modelName, GameObject resObj, object param1, object param2, object param3)
            {
                EffectLogic effectLogic = ComponentFactory.Inst.CheckAndCreateComponent<EffectLogic>(roleModel);
                if (effectLogic != null)
                {
                    effectLogic.InitEffect(roleModel, true);
                }
                ObjAnimModel anim = ComponentFactory.Inst.CheckAndCreateComponent<ObjAnimModel>(roleModel);
                if (anim != null)
                {
                    anim.InitAnimation(nShowModelId);
                }
                Tab_WeaponModel weapon = DataInstance<Tab_WeaponModel>.Instance.GetDataById(nShowWeaponId);
                if (weapon != null)
                {
                    for (int i = 0; i < weapon.ResPathList.Count; i++)
                    {
                        string path = weapon.ResPathList[i];
                        if (string.IsNullOrEmpty(path) || path.Contains("nil") || path.Contains("Nil"))
                        {
                            continue;
                        }
                        List<object> weaponParam = new List<object>();
                        weaponParam.Add(i < weapon.BindPointList.Count ? weapon.BindPointList[i] : null);
                        ReloadWeapon(roleModel, path, null, weaponParam);
                    }
                }
                if (onFinish != null)
                {
                    onFinish();
                }
            }, null);
    }

    /// <summary>The first descendant of parent with the name (depth first).</summary>
    public static Transform FindChild(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                return child;
            }
            Transform found = FindChild(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
    #endregion

    #region remove
    /// <summary>Takes the object out of the scene and destroys it; the main player is never removed here.</summary>
    public void RemoveObj(int nServerID)
    {
        RemoveObjInShowingList(nServerID);
        Obj obj;
        if (!m_ObjPools.TryGetValue(nServerID, out obj))
        {
            return;
        }
        if (obj == m_MainPlayer)
        {
            return;
        }
        m_ObjPools.Remove(nServerID);
        m_ObjPoolsValues.Remove(obj);
        m_HiddenPlayers.Remove(nServerID);
        DestroyObj(obj);
    }

    private void DestroyObj(Obj obj)
    {
        Obj_Character character = obj as Obj_Character;
        if (character != null)
        {
            character.StopMove(false);
            character.CloseNameBoard();
        }
        obj.ClearEffect();
        GameObject go = obj.gameObject;
        if (go != null)
        {
            StartCoroutineManager.inst.StartCoroutine(RemoveComponentsAtEndOfFrame(obj));
            Object.Destroy(go);
        }
    }

    /// <summary>
    /// As Unity's Destroy, the object's components go at the end of the frame, so the code after a
    /// removal in this frame (the deselect of a deleted target) still finds them.
    /// </summary>
    private static System.Collections.IEnumerator RemoveComponentsAtEndOfFrame(Obj obj)
    {
        yield return new WaitForEndOfFrame();
        ObjFactory.Inst.RemoveComponent(obj);
        obj.RemoveAllChildComponent();
    }

    /// <summary>Removes every object but the main player, and the queued ones.</summary>
    public void ClearSceneObj()
    {
        m_ShowingList.Clear();
        m_ShowingOrder.Clear();
        List<int> ids = new List<int>(m_ObjPools.Keys);
        for (int i = 0; i < ids.Count; i++)
        {
            RemoveObj(ids[i]);
        }
        m_HiddenPlayers.Clear();
    }

    public void OnChaneScene()
    {
        ClearSceneObj();
    }

    public void OnEnterScene()
    {
        UpdateHidePlayers(m_nMaxShowPlayers);
    }

    /// <summary>Back at the login: the main player goes as well.</summary>
    public void OnBackToLogin()
    {
        ClearSceneObj();
        if (m_MainPlayer != null)
        {
            RemovePoolObj(m_MainPlayer);
            DestroyObj(m_MainPlayer);
            m_MainPlayer = null;
        }
    }
    #endregion

    #region per frame
    /// <summary>Creates a few queued objects, then runs every object's LateUpdate.</summary>
    public void LateUpdateObj()
    {
        int created = 0;
        while (m_ShowingOrder.Count > 0 && created < CREATE_PER_FRAME)
        {
            int nServerID = m_ShowingOrder[0];
            m_ShowingOrder.RemoveAt(0);
            KeyValuePair<GameDefine_Globe.OBJ_TYPE, Obj_Init_Data> pair;
            if (!m_ShowingList.TryGetValue(nServerID, out pair))
            {
                continue;
            }
            m_ShowingList.Remove(nServerID);
            if (IsObjExist(nServerID))
            {
                continue;
            }
            CreateCharacterObj(pair.Key, pair.Value);
            created++;
        }

        for (int i = 0; i < m_ObjPoolsValues.Count; i++)
        {
            Obj obj = m_ObjPoolsValues[i];
            if (obj != null && obj.gameObject != null)
            {
                obj.LateUpdate();
            }
        }
    }

    /// <summary>Refreshes every NPC's distance to the main player.</summary>
    public void CheckNPCDestance()
    {
        if (m_MainPlayer == null)
        {
            return;
        }
        for (int i = 0; i < m_ObjPoolsValues.Count; i++)
        {
            Obj_NPC npc = m_ObjPoolsValues[i] as Obj_NPC;
            if (npc != null)
            {
                npc.DisToPlayer = Vector3.Distance(npc.Position, m_MainPlayer.Position);
            }
        }
    }

    public void UpdateNpcMissionBoard()
    {
        for (int i = 0; i < m_ObjPoolsValues.Count; i++)
        {
            Obj_NPC npc = m_ObjPoolsValues[i] as Obj_NPC;
            if (npc != null)
            {
                npc.ResetNameBoard();
            }
        }
    }

    public void UpdateCharactorShadowEffect()
    {
        for (int i = 0; i < m_ObjPoolsValues.Count; i++)
        {
            Obj_Character character = m_ObjPoolsValues[i] as Obj_Character;
            if (character != null)
            {
                character.UpdateShoadowEffect();
            }
        }
    }

    /// <summary>Stops (or lets go on) the animations of the characters, the main player's when bIncludeMainPlayer.</summary>
    public void PauseAllObjAnim(bool bPause, bool bIncludeMainPlayer)
    {
        for (int i = 0; i < m_ObjPoolsValues.Count; i++)
        {
            Obj_Character character = m_ObjPoolsValues[i] as Obj_Character;
            if (character == null || character.AnimLogic == null)
            {
                continue;
            }
            if (character == m_MainPlayer && !bIncludeMainPlayer)
            {
                continue;
            }
            character.AnimLogic.Pause(bPause);
        }
    }
    #endregion

    #region hide
    public bool GetHideMask(GameDefine_Globe.HideMask mask)
    {
        return (m_HideMask & mask) != 0;
    }

    /// <summary>Hides or shows a kind of object; bUpdateNow applies it to the scene's objects at once.</summary>
    public void SetHideMask(GameDefine_Globe.HideMask mask, bool bHide, bool bUpdateNow = true)
    {
        if (bHide)
        {
            m_HideMask |= mask;
        }
        else
        {
            m_HideMask &= ~mask;
        }
        if (bUpdateNow)
        {
            for (int i = 0; i < m_ObjPoolsValues.Count; i++)
            {
                m_ObjPoolsValues[i].ResetVisibal();
            }
        }
    }

    public bool CanShowObj(Obj obj)
    {
        if (obj == null)
        {
            return false;
        }
        switch (obj.ObjType)
        {
            case GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER:
                return !GetHideMask(GameDefine_Globe.HideMask.MainPlayer);
            case GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER:
                return !GetHideMask(GameDefine_Globe.HideMask.OtherPlayer) && !m_HiddenPlayers.Contains(obj.ServerID);
            case GameDefine_Globe.OBJ_TYPE.OBJ_NPC:
                return !GetHideMask(GameDefine_Globe.HideMask.NPC);
            default:
                return true;
        }
    }

    /// <summary>Shows only the nMaxShow other players nearest to the main player (-1: all of them).</summary>
    public void UpdateHidePlayers(int nMaxShow)
    {
        m_nMaxShowPlayers = nMaxShow;
        m_HiddenPlayers.Clear();
        List<Obj_OtherPlayer> players = new List<Obj_OtherPlayer>();
        for (int i = 0; i < m_ObjPoolsValues.Count; i++)
        {
            Obj_OtherPlayer player = m_ObjPoolsValues[i] as Obj_OtherPlayer;
            if (player != null && player != m_MainPlayer)
            {
                players.Add(player);
            }
        }
        if (nMaxShow >= 0 && m_MainPlayer != null && players.Count > nMaxShow)
        {
            Vector3 center = m_MainPlayer.Position;
            players.Sort((x, y) => Vector3.Distance(x.Position, center).CompareTo(Vector3.Distance(y.Position, center)));
            for (int i = nMaxShow; i < players.Count; i++)
            {
                m_HiddenPlayers.Add(players[i].ServerID);
            }
        }
        for (int i = 0; i < players.Count; i++)
        {
            players[i].ResetVisibal();
        }
    }
    #endregion
}
