/*
 * Shows a table-configured model under this UI object. Each Show method turns on the FAKEOBJ_ON
 * shader keyword and looks up the Tab_UIModel row. If the same path is already set, it replays the
 * animation; otherwise it removes the old child and queues an asynchronous CharModelLoadTask. The
 * matching callback stores the instance in m_ModelObj, sets up appearance data and calls PlayAnim,
 * which adds animation and effect components and starts the configured clip. OnDestroy switches
 * the keywords back if this instance set them, and while enabled the object hides its model on
 * Event_SetUiModelFalse.
 */
using System;
using Games.GlobeDefine;
using UnityEngine;

public class UIModel : ComponentBase {
	private const int UIRootScale = 360;

	/// <summary>
	/// Path of the last requested model, set before the load finishes. A repeated call while
	/// loading queues nothing, and it replays the animation only once a model exists.
	/// </summary>
	public string m_strPath = "";
	int m_nIdUIModel = -1;
	int m_nIdCharModel = -1;
	int m_PartModel = -1;

	private ObjAnimModel m_Anim;
	/// <summary>
	/// Copied into ObjAnimModel.NeedExcuteUpdate only when PlayAnim creates that component.
	/// </summary>
	private bool NeedExcuteAnimUpdate = false;
	/// <summary>
	/// Set when this instance switched the global shader keywords, so OnDestroy restores them only
	/// in that case.
	/// </summary>
	private bool FakeObjLightMode = false;
	public GameObject m_ModelObj;

	/// <param name="excuteAnimUpdate">变身动画显示时不需要UIModel执行Update</param>
	public void ShowUIModel(string strPath, int nIdUIModel = -1, int nIdCharModel = -1, bool excuteAnimUpdate = true) {
		NeedExcuteAnimUpdate = excuteAnimUpdate;
		FakeObjLightMode = true;
		SetLightDirMode(true);

		Garrevex.Tab_UIModel vUIModel;
		vUIModel = Garrevex.DataInstance<Garrevex.Tab_UIModel>.Instance.GetDataById(nIdUIModel);
		if (vUIModel == null) {
			return;
		}

		if (strPath.Equals(m_strPath)) {
			if (m_ModelObj != null)
				PlayAnim(vUIModel);
			return;
		}

		m_ModelObj = null;
		// Unlike the other Show methods, this removes every child, not only the first.
		if (this.transform.childCount > 0)
			NGUITools.DestroyChildren(transform);
		m_strPath = strPath;
		m_nIdUIModel = nIdUIModel;
		if (nIdCharModel == -1) {
			m_nIdCharModel = m_nIdUIModel;
		} else {
			m_nIdCharModel = nIdCharModel;
		}
		GameManager.gameManager.ABManager.AddLoadTask(
		   new CharModelLoadTask(strPath,
			  GameDefine_Globe.OBJ_TYPE.OBJ_UIMODEL,
			  gameObject,
			  OnLoadOver,
			  vUIModel, null, null));
	}

	/// <summary>
	/// Shader keywords are global, so this affects every material that uses them. The two keywords
	/// are always set opposite to each other.
	/// </summary>
	void SetLightDirMode(bool bShowFakeObj) {
		if (bShowFakeObj)
		{
			Shader.EnableKeyword("FAKEOBJ_ON");
			Shader.DisableKeyword("NPCDIALOG_ON");
		}
		else
		{
			Shader.DisableKeyword("FAKEOBJ_ON");
			Shader.EnableKeyword("NPCDIALOG_ON");
		}
	}

    public override void OnDestroy()
    {
		if (FakeObjLightMode)
		{
			SetLightDirMode(false);
			FakeObjLightMode = false;
		}
    }

    /// <summary>
    /// Event_UpdateBookItemChain fires for every non-null load, before the table checks.
    /// Event_OnModelLoadDone, the child trimming and the light happen only when both rows exist and
    /// the animation id is not -1.
    /// </summary>
    public void OnLoadOver(string strPath, GameObject instRes, object param1 = null, object param2 = null, object param3 = null) {
		if (instRes == null)
			return;
		// With two or more children, the child at index 0 is destroyed. The check after PlayAnim
		// does the same once there are more than three.
		if (transform.childCount > 1) {
			GameObject.Destroy(transform.GetChild(0).gameObject);
		}
		m_ModelObj = instRes;
		FittingTool.ChangeNpcModelColor(instRes, m_nIdCharModel);
		Garrevex.Tab_CharModel charData = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(m_nIdCharModel);
		Garrevex.Tab_UIModel uiData = Garrevex.DataInstance<Garrevex.Tab_UIModel>.Instance.GetDataById(m_nIdUIModel);

		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBookItemChain, m_nIdUIModel);

		if (charData == null || uiData == null || uiData.AnimaId == -1)
		{
			return;
		}
		SetEffectSpeed(instRes, uiData.Scale);
		PlayAnim(uiData);

        CEventManager.Instance.FireEvent(EEventType.Event_OnModelLoadDone);

        if (transform.childCount > 3)
        {
            GameObject.Destroy(transform.GetChild(0).gameObject);
        }
		// 添加灯光
		Transform lightTrans = new GameObject("uilight").transform;
		Light light = lightTrans.gameObject.AddComponent<Light>();

		light.type = LightType.Directional;
		light.cullingMask = 1 << LayerMask.NameToLayer("UI");
		UIChecker.SetParent(lightTrans, m_ModelObj.transform.parent);
		lightTrans.localRotation = Quaternion.Euler(15, -10, 0);
	}

    /// <summary>
    /// Here the UI model id is stored in m_nIdCharModel. m_PartModel holds nChangeCharModel, or the
    /// same id when it is -1, and OnLoadMainPlayerOver reads both. nType reaches the callback as
    /// the second extra parameter.
    /// </summary>
    public void ShowMainPlayerUIModel(string strPath, int nIdUIModel = -1, TipsPreviewType nType = TipsPreviewType.Wing, int nChangeCharModel = -1, bool excuteAnimUpdate = true)
    {
		NeedExcuteAnimUpdate = excuteAnimUpdate;
		FakeObjLightMode = true;
		SetLightDirMode(true);

		Garrevex.Tab_UIModel vUIModel;
        vUIModel = Garrevex.DataInstance<Garrevex.Tab_UIModel>.Instance.GetDataById(nIdUIModel);
        if (vUIModel == null)
        {
            return;
        }
        if (strPath.Equals(m_strPath))
        {
            if (m_ModelObj != null)
            {
                PlayAnim(vUIModel);
            }
            return;
        }

        m_ModelObj = null;
        if (this.transform.childCount > 0)
        {
            GameObject.Destroy(transform.GetChild(0).gameObject);
        }
        m_strPath = strPath;
        m_nIdCharModel = nIdUIModel;
        if (nChangeCharModel == -1)
        {
            m_PartModel = nIdUIModel;
        }
        else
        {
            m_PartModel = nChangeCharModel;
        }
        GameManager.gameManager.ABManager.AddLoadTask(
           new CharModelLoadTask(strPath,
              GameDefine_Globe.OBJ_TYPE.OBJ_UIMODEL,
              gameObject,
              OnLoadMainPlayerOver,
              vUIModel, nType, null));
    }

    public void OnLoadMainPlayerOver(string strPath, GameObject instRes, object param1 = null, object param2 = null, object param3 = null)
    {
        // Unboxes the TipsPreviewType passed by ShowMainPlayerUIModel. A null param2 would throw
        // here.
        TipsPreviewType nType = (TipsPreviewType)param2;
        m_ModelObj = instRes;
        CombineSmrMgr combineMgr = CheckAndAddComp<CombineSmrMgr>(instRes);
        combineMgr.ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;

        // A new list is filled from the main player's colours, so the removal in the Hair case
        // leaves the player's own list unchanged.
        combineMgr.m_OtherAvatarColorInfos = new System.Collections.Generic.List<Garrevex.AvatarColorInfo>();
        combineMgr.m_OtherAvatarColorInfos.AddRange(Singleton<ObjManager>.Instance.MainPlayer.RealAvatarColorInfos);

        // Fit uses m_PartModel as the body with the player's knead face and equipped hair model.
        // Hair uses the equipped cloth model as the body and m_PartModel as the hair. Any other
        // type, such as the Wing default, sets no body, face or hair here.
        switch (nType)
        {
            case TipsPreviewType.Fit:
                combineMgr.m_OtherBody = m_PartModel;
                combineMgr.m_OtherPlayerKneadFaceData = GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData;
                combineMgr.m_OtherFaceId = GameManager.gameManager.PlayerDataPool.KneadFaceData.GetPrefabTabId();

                var hair = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId);
                if (hair != null)
                {
                    combineMgr.m_OtherHairId = hair.ModelID;
                }

                break;
            case TipsPreviewType.Hair:
                var cloth = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId);
                if (cloth != null)
                {
                    combineMgr.m_OtherBody = cloth.ModelID;
                }

                combineMgr.m_OtherPlayerKneadFaceData = GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData;
                combineMgr.m_OtherFaceId = GameManager.gameManager.PlayerDataPool.KneadFaceData.GetPrefabTabId();
                combineMgr.m_OtherHairId = m_PartModel;
                //去调颜色
                for (int i = 0; i < combineMgr.m_OtherAvatarColorInfos.Count; ++i)
                {
                    if (combineMgr.m_OtherAvatarColorInfos[i].ModelId == m_PartModel)
                    {
                        combineMgr.m_OtherAvatarColorInfos.RemoveAt(i);
                        break;
                    }
                }
                break;
        }
        // InitFace runs before Init(false), after all the fields above are set.
        combineMgr.InitFace();
        combineMgr.Init(false);


        // The row is read with m_nIdCharModel, which holds the UI model id passed to
        // ShowMainPlayerUIModel.
        Garrevex.Tab_UIModel uiData = Garrevex.DataInstance<Garrevex.Tab_UIModel>.Instance.GetDataById(m_nIdCharModel);
        if (uiData == null)
        {
            return;
        }
        SetEffectSpeed(instRes, uiData.Scale);
        PlayAnim(uiData);
    }

    public void ShowParnerUIModel(string strPath, int nIdUIModel = -1, TipsPreviewType nType = TipsPreviewType.Wing, int nChangeCharModel = -1)
    {
		// NeedExcuteAnimUpdate is left unchanged, so PlayAnim uses the value from an earlier Show
		// call, or false, if it creates the animation component.
		FakeObjLightMode = true;
		SetLightDirMode(true);

		Garrevex.Tab_UIModel vUIModel;
        vUIModel = Garrevex.DataInstance<Garrevex.Tab_UIModel>.Instance.GetDataById(nIdUIModel);
        if (vUIModel == null)
        {
            return;
        }
        if (strPath.Equals(m_strPath))
        {
            if (m_ModelObj != null)
            {
                PlayAnim(vUIModel);
            }
            return;
        }

        m_ModelObj = null;
        if (this.transform.childCount > 0)
        {
            GameObject.Destroy(transform.GetChild(0).gameObject);
        }
        m_strPath = strPath;
        m_nIdUIModel = nIdUIModel;
        if (nChangeCharModel == -1)
        {
            m_nIdCharModel = m_nIdUIModel;
        }
        else
        {
            m_nIdCharModel = nChangeCharModel;
        }
        GameManager.gameManager.ABManager.AddLoadTask(
           new CharModelLoadTask(strPath,
              GameDefine_Globe.OBJ_TYPE.OBJ_UIMODEL,
              gameObject,
              OnLoadParnerOver,
              vUIModel, nType, null));
    }

    public void OnLoadParnerOver(string strPath, GameObject instRes, object param1 = null, object param2 = null, object param3 = null)
    {
        TipsPreviewType nType = (TipsPreviewType)param2;
        m_ModelObj = instRes;
        CombineSmrMgr combineMgr = CheckAndAddComp<CombineSmrMgr>(instRes);
        combineMgr.ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;

        // The colour list holds only the partner hair entry, or is null when there is none. The
        // Fit branch builds the same list again. Other types leave body, face and hair unset.
        if (GameManager.gameManager.PlayerDataPool.PartnerHairInfo == null)
        {
            combineMgr.m_OtherAvatarColorInfos = null;
        }
        else
        {
            combineMgr.m_OtherAvatarColorInfos = new System.Collections.Generic.List<Garrevex.AvatarColorInfo>();
            combineMgr.m_OtherAvatarColorInfos.Add(GameManager.gameManager.PlayerDataPool.PartnerHairInfo);
        }

        if (nType == TipsPreviewType.Fit)
        {
            combineMgr.m_OtherBody = m_nIdCharModel;
            combineMgr.m_OtherPlayerKneadFaceData = GameManager.gameManager.PlayerDataPool.PartnerKneadfaceData;
            combineMgr.m_OtherFaceId = combineMgr.m_OtherPlayerKneadFaceData.FacePrefabId;
            combineMgr.m_OtherHairId = GameManager.gameManager.PlayerDataPool.PartnerHairId;

            if (GameManager.gameManager.PlayerDataPool.PartnerHairInfo == null)
            {
                combineMgr.m_OtherAvatarColorInfos = null;
            }
            else
            {
                combineMgr.m_OtherAvatarColorInfos = new System.Collections.Generic.List<Garrevex.AvatarColorInfo>();
                combineMgr.m_OtherAvatarColorInfos.Add(GameManager.gameManager.PlayerDataPool.PartnerHairInfo);
            }
        }

        combineMgr.InitFace();
        combineMgr.Init(false);
        Garrevex.Tab_UIModel uiData = Garrevex.DataInstance<Garrevex.Tab_UIModel>.Instance.GetDataById(m_nIdUIModel);
        if (uiData == null)
        {
            return;
        }
        SetEffectSpeed(instRes, uiData.Scale);
        PlayAnim(uiData);
    }

    private void SetEffectSpeed(GameObject obj, float scale)
    {
    }

    /// <summary>
    /// Also called by the Show methods when the path is unchanged. Does nothing for AnimaId -1. The
    /// animation component comes from ComponentFactory, or is added and registered with
    /// GameManager. A direct child named Model must exist, or no effect or clip is set up.
    /// </summary>
    public void PlayAnim(Garrevex.Tab_UIModel vUIModel)
    {
        if (vUIModel.AnimaId != -1)
        {
            m_Anim = ComponentFactory.Inst.GetComponent<ObjAnimModel>(gameObject);
            if (m_Anim == null)
            {
                m_Anim = CheckAndAddComp<ObjAnimModel>(gameObject);
                m_Anim.NeedExcuteUpdate = NeedExcuteAnimUpdate;
                GameManager.gameManager.AddComponentBase(m_Anim);
            }
            if (m_Anim != null)
            {
                Transform model = transform.Find("Model");
                if (model == null)
                {
                    return;
                }
                // EffectPoint is a direct child created on demand. It copies Model's local
                // position, rotation and scale.
                Transform effectPoint = transform.Find("EffectPoint");
                if (effectPoint == null)
                {
                    effectPoint = new GameObject("EffectPoint").transform;
                }
                effectPoint.parent = gameObject.transform;
                Vector3 pos = model.transform.localPosition;
                effectPoint.localPosition = pos;
                effectPoint.localRotation = model.localRotation;
                effectPoint.localScale = model.localScale;

                EffectLogic effect = CheckAndAddComp<EffectLogic>(gameObject);
                if (effect != null)
                {
                    effect.InitEffect(gameObject, m_nIdCharModel);
                    effect.bUIModel = true;
                }

                m_Anim.InitAnimation(m_nIdCharModel, null);
                if (m_Anim.AnimLogic != null)
                {
                    m_Anim.AnimLogic.SetAnimEffectCallBack(LoadAnimEffectOver);
                    m_Anim.AnimLogic.StopAnimation(vUIModel.AnimaId);
                    m_Anim.AnimLogic.Play(vUIModel.AnimaId);
                }
            }
        }
    }

    /// <summary>
    /// Hides the loaded model only if it is active. It is bound to Event_SetUiModelFalse while
    /// enabled.
    /// </summary>
    void SetModelFalse()
    {
        if (m_ModelObj!=null && m_ModelObj.activeSelf)
             m_ModelObj.SetActive(false);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetUiModelFalse, SetModelFalse);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetUiModelFalse, SetModelFalse);
    }

    /// <summary>
    /// Effects are ignored when no EffectPoint child exists. Each renderer gets the sorting layer
    /// at index 10 of SortingLayer.layers, so at least eleven sorting layers must be defined.
    /// </summary>
    private void LoadAnimEffectOver(GameObject effectObj, object param)
    {
        if (transform.Find("EffectPoint") == null)
        {
            return;
        }
        else
        {
            if (effectObj == null)
            {
                return;
            }
            NGUITools.SetChildLayer(effectObj.transform, 5);
            var compents = effectObj.GetComponentsInChildren<Renderer>();
            foreach (var comp in compents)
            {
                comp.sortingLayerID = SortingLayer.layers[10].id;
            }
        }
    }
}
