/*
 * Shows or hides a loaded effect object depending on how close the main player is on the x and z
 * axes, and can draw a two-point line between a monster root and a boss root. Init must run before
 * MyUpdate, which is called from outside once per frame. The first time the player comes into
 * range, MyUpdate requests an asynchronous load, and OnEffectLoad parents, rotates and scales the
 * instance when it arrives. Event handlers registered in OnEnable re-parent the object under a
 * model, set the boss endpoint, or hide the effect when a matching monster's skeleton holds a
 * child with this object's name. A separate path, UpdateChiJiEffectAnQuanQu, destroys the children
 * and reloads the same path, placed from a Tab_ChiJiBase row.
 */
using Garrevex;
using UnityEngine;
/// <summary>
///  动态场景表现的特效包括：追踪(场景)特效、蒙太奇(写死)特效
/// </summary>
public class DymaticSceneEffect : ComponentBase
{
	/// <summary>
	/// Null until a load callback assigns it; each ChiJi reload replaces it.
	/// </summary>
	private GameObject m_ObjEffect;
	private Tab_DymaticSceneEffect m_TabInfo;
	private Transform m_TransPlayer;
	private Transform m_TransCached;
	private Transform m_LineMonsterRootObj;
	private Transform m_LineBossRootObj;
	private LineRenderer m_TrailRenderer;
	/// <summary>
	/// True while the player is in range; the load callback reads it, so an effect that arrives
	/// after the player has left starts hidden.
	/// </summary>
	private bool m_bShow;
	private bool m_bIsDefaultShow;
	/// <summary>
	/// While true, UpdatePosByBoss moves the line endpoints each frame.
	/// </summary>
	private bool m_isBossRoot;
	private bool m_bLoading;

	public override void Awake()
	{
		this.OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetDymaticSceneEffect, new System.Action<int>(this.SetDymaticSceneEffect));
		CEventManager.Instance.RegisterEvent<Transform>(EEventType.Event_SetDymaticSceneEffectBoss, new System.Action<Transform>(this.SetDymaticSceneEffectBoss));
		CEventManager.Instance.RegisterEvent<Transform, int>(EEventType.Event_RemoveMonsterLine, new System.Action<Transform, int>(this.RemoveMonsterLine));
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetDymaticSceneEffect, new System.Action<int>(this.SetDymaticSceneEffect));
		CEventManager.Instance.UnRegisterEvent<Transform>(EEventType.Event_SetDymaticSceneEffectBoss, new System.Action<Transform>(this.SetDymaticSceneEffectBoss));
		CEventManager.Instance.UnRegisterEvent<Transform, int>(EEventType.Event_RemoveMonsterLine, new System.Action<Transform, int>(this.RemoveMonsterLine));
	}

	public void Init(Tab_DymaticSceneEffect vInfo)
	{
		this.m_bShow = false;
		this.m_bIsDefaultShow = false;
		this.m_isBossRoot = false;
		this.m_TransPlayer = Singleton<ObjManager>.Instance.MainPlayer.ObjTransform;
		this.m_TransCached = base.transform;
		this.m_TabInfo = vInfo;
		if (this.m_TabInfo != null)
		{
			this.m_TransCached.name = this.m_TabInfo.Id.ToString();
		}
		// When the table says not to show by default, MyUpdate does nothing until
		// SetDefaultShow(true) is called.
		this.m_bIsDefaultShow = this.m_TabInfo.IsDefaultShow;
		this.m_ObjEffect = null;
	}

	public void MyUpdate()
	{
		if (!this.m_bIsDefaultShow)
		{
			return;
		}
		if (this.m_TransPlayer == null)
		{
			return;
		}
		if (this.m_TransCached == null)
		{
			return;
		}
		this.UpdatePosByBoss();
		// The range is a square, not a circle, and height is ignored: with Distance 10, a player
		// offset of (6, 50, 9) is in range, but (11, 0, 0) is not.
		if (Mathf.Abs(this.m_TransPlayer.position.x - this.m_TransCached.position.x) < this.m_TabInfo.Distance && Mathf.Abs(this.m_TransPlayer.position.z - this.m_TransCached.position.z) < this.m_TabInfo.Distance)
		{
			// Only the transition into range does any work, so SetActive is not called every
			// frame.
			if (!this.m_bShow)
			{
				this.m_bShow = true;
				if (this.m_ObjEffect == null)
				{
					// Loading is asynchronous and m_ObjEffect stays null until OnEffectLoad runs.
					// m_bLoading keeps a later re-entry before then from queuing a second load.
					if (!this.m_bLoading)
					{
						this.m_bLoading = true;
						this.LoadEffect();
					}
				}
				else if (!this.m_ObjEffect.activeSelf)
				{
					this.m_ObjEffect.SetActive(true);
				}
			}
		}
		else if (this.m_bShow)
		{
			this.m_bShow = false;
			if (this.m_ObjEffect != null && this.m_ObjEffect.activeSelf)
			{
				this.m_ObjEffect.SetActive(false);
			}
		}
	}

	private void LoadEffect()
	{
		GameManager.gameManager.ABManager.AddLoadTask(new EffectLoadTask(this.m_TabInfo.Path, base.gameObject, -1, null, null, 0, 0, new EffectLoadTask.OnEffectLoad(this.OnEffectLoad), base.gameObject, null));
	}

	private void OnEffectLoad(EffectLoadTask vTask)
	{
		this.m_bLoading = false;
		this.m_ObjEffect = vTask.InstGO;
		Transform transform = this.m_ObjEffect.transform;
		transform.parent = this.m_TransCached;
		transform.localPosition = Vector3.zero;
		// By default the up/down angle goes on x (pitch) and FaceDir on y (yaw).
		Vector3 euler = new Vector3((float)this.m_TabInfo.UpOrDownAngle, (float)this.m_TabInfo.FaceDir, 0f);
		// For these four ids, the up/down angle goes on z instead of x.
		if (this.m_TabInfo.Id >= 960011 && this.m_TabInfo.Id <= 960014)
		{
			euler = new Vector3(0f, (float)this.m_TabInfo.FaceDir, (float)this.m_TabInfo.UpOrDownAngle);
		}
		transform.localRotation = Quaternion.Euler(euler);
		Vector3 b = Vector3.one * this.m_TabInfo.Scale;
		transform.localScale = b;
		if (this.m_ObjEffect.activeSelf != this.m_bShow)
		{
			this.m_ObjEffect.SetActive(this.m_bShow);
		}
		// For these ids, x is then overwritten with a fixed value and only y and z keep Scale:
		// with Scale 3, id 960013 ends at (2, 3, 3).
		switch (this.m_TabInfo.Id)
		{
		case 960011:
		case 960012:
			b = new Vector3(1.4f, transform.localScale.y, transform.localScale.z);
			transform.localScale = b;
			break;
		case 960013:
			b = new Vector3(2f, transform.localScale.y, transform.localScale.z);
			transform.localScale = b;
			break;
		case 960014:
			b = new Vector3(2.24f, transform.localScale.y, transform.localScale.z);
			transform.localScale = b;
			break;
		}
	}

	private void OnEffectLoadByChiJi(EffectLoadTask vTask)
	{
		Tab_ChiJiBase dataById = DataInstance<Tab_ChiJiBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ChiJiNowQuanId);
		if (dataById == null)
		{
			return;
		}
		this.m_ObjEffect = vTask.InstGO;
		Transform transform = this.m_ObjEffect.transform;
		transform.parent = this.m_TransCached;
		// PosX and PosY become local x and z, at a fixed height of 32.
		transform.localPosition = new Vector3(dataById.PosX, 32f, dataById.PosY);
		Vector3 euler = new Vector3(0f, 0f, 0f);
		transform.localRotation = Quaternion.Euler(euler);
		// Radii is stored in hundredths: a Radii of 250 gives a uniform scale of 2.5.
		Vector3 b = Vector3.one * (float)dataById.Radii / 100f;
		transform.localScale = b;
		if (!this.m_ObjEffect.activeSelf)
		{
			this.m_ObjEffect.SetActive(true);
		}
	}

	public void SetDefaultShow(bool bShow)
	{
		this.m_bIsDefaultShow = bShow;
	}

	public void RemoveEffect()
	{
		if (this.m_ObjEffect != null && this.m_ObjEffect.activeSelf)
		{
			this.m_ObjEffect.SetActive(false);
		}
		// Also clears the boss-line flag, which only takes effect for the scene ids accepted by
		// ResetBossRoot.
		this.ResetBossRoot(false);
	}

	public void UpdateChiJiEffectAnQuanQu()
	{
		if (DataInstance<Tab_ChiJiBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ChiJiNowQuanId) == null)
		{
			return;
		}
		// Clears every child, including the previous effect instance, before the replacement is
		// requested.
		NGUITools.DestroyChildren(base.gameObject.transform);
		GameManager.gameManager.ABManager.AddLoadTask(new EffectLoadTask(this.m_TabInfo.Path, base.gameObject, -1, null, null, 0, 0, new EffectLoadTask.OnEffectLoad(this.OnEffectLoadByChiJi), base.gameObject, null));
	}

	public int GetTabId()
	{
		return this.m_TabInfo.Id;
	}

	public void ResetBossRoot(bool flag)
	{
		// For any other scene the flag is left unchanged, so the line never follows its endpoints
		// there.
		if (this.m_TabInfo.WSSceneID != 1107 && this.m_TabInfo.WSSceneID != 1116)
		{
			return;
		}
		this.m_isBossRoot = flag;
	}

	private void SetDymaticSceneEffect(int curId)
	{
		// The event goes to every instance, and each one acts only on its own table id.
		if (curId != this.m_TabInfo.Id)
		{
			return;
		}
		Transform dymaticEffectModels = GameManager.gameManager.GetDymaticEffectModels(this.m_TabInfo.Id);
		if (this.m_TransCached == null || dymaticEffectModels == null)
		{
			return;
		}
		this.m_LineMonsterRootObj = dymaticEffectModels;
		// The model becomes the new parent and also the line's first endpoint.
		this.m_TransCached.parent = dymaticEffectModels;
		this.m_TrailRenderer = null;
		// The LineRenderer is looked for on the first child of the first child, the loaded
		// effect's own hierarchy; two positions are set because UpdatePosByBoss writes indices 0
		// and 1.
		if (this.m_TransCached.childCount > 0)
		{
			Transform child = this.m_TransCached.GetChild(0);
			if (null != child)
			{
				child = child.GetChild(0);
				if (null != child)
				{
					this.m_TrailRenderer = child.GetComponent<LineRenderer>();
					if (this.m_TrailRenderer != null)
					{
						this.m_TrailRenderer.positionCount = 2;
					}
				}
			}
		}
	}

	private void SetDymaticSceneEffectBoss(Transform transParent)
	{
		this.m_LineBossRootObj = transParent;
		// The flag is set only if the scene id passes the check in ResetBossRoot.
		this.ResetBossRoot(true);
	}

	private void UpdatePosByBoss()
	{
		if (!this.m_isBossRoot)
		{
			return;
		}
		if (this.m_TrailRenderer == null)
		{
			return;
		}
		// Each endpoint updates on its own; if a root is gone, its end of the line keeps its last
		// position.
		if (this.m_LineMonsterRootObj != null && this.m_LineMonsterRootObj.gameObject != null)
		{
			this.m_TrailRenderer.SetPosition(0, this.m_LineMonsterRootObj.position);
		}
		if (this.m_LineBossRootObj != null && this.m_LineBossRootObj.gameObject != null)
		{
			this.m_TrailRenderer.SetPosition(1, this.m_LineBossRootObj.position);
		}
	}

	private void RemoveMonsterLine(Transform tMos, int modelId)
	{
		if (tMos == null)
		{
			return;
		}
		int num = modelId;
		// Only these two model ids are handled; all others are ignored.
		if (num != 14701 && num != 15701)
		{
			return;
		}
		if (this.m_TransCached != null)
		{
			// Tries three bone paths in order and uses the first one found.
			Transform transform = tMos.Find("Model/Bip001");
			if (transform == null)
			{
				transform = tMos.Find("Model/Bip002");
			}
			if (transform == null)
			{
				transform = tMos.Find("Model/Bip01");
			}
			if (transform != null)
			{
				// A child named after this object, which Init named with the table id, means the
				// effect is attached to this monster.
				Transform transform2 = transform.Find(this.m_TransCached.name);
				if (transform2 != null)
				{
					this.RemoveEffect();
				}
			}
		}
	}
}
