/*
 * Shows the end-of-run result for an artifact copy scene and sends the leave request when the
 * player is done. Awake binds the widgets, hooks Exit to the camera-animation-end event and points
 * the texture at the fake-object camera's render target. Init takes the end message, fills the
 * time, name, reward, experience and item widgets, reuses or builds the 3D model, and starts the
 * parent's countdown. The countdown end or a mask click goes through MaskOnClck. In a destiny copy
 * scene it only fires the break-camera-animation event; otherwise it calls Exit directly.
 */
using Games.FakeObject;
using Games.Item;
using Games.LogicObj;
using Games.Mission;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Games.GlobeDefine;
using Games.Scene;
using UnityEngine;

public class ArtifactWinPanel : CopyEndBasePanel
{
	// Item display bits of the reward item (item show type list 3701).
	private int avg;

	private Obj_MainPlayer vMainPlayer
	{
		get
		{
			return Singleton<ObjManager>.Instance.MainPlayer;
		}
	}

	public override void Awake()
	{
		this.SetAttributes();
		this.HandlerOnEnable();
		this.avg = Utils.GetBitNumOfItemShowTypeList(3701);
		// The texture shows whatever the fake-object camera renders, so the model built in Init
		// appears here without a separate capture.
		this.FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<UnityEngine.Camera>().targetTexture;
		this.CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	private void HandlerOnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCopySceneCollectCameraAnimOnEnd, new Action(this.Exit));
	}

	public override void OnDestroy()
	{
		this.OnDisable();
		base.OnDestroy();
		// A new delegate for the same instance method compares equal to the registered one, so
		// this removes the handler added in HandlerOnEnable.
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCopySceneCollectCameraAnimOnEnd, new Action(this.Exit));
	}

	private void SetAttributes()
	{
		AttributeList attrList = this.GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		// Each index follows the attribute list's order, so reordering that list shifts every
		// binding below.
		this.ItemCtrl = base.CheckAndAddComp<UIItemCtrl>(lstGameObj[0], true, null);
		List<UILabel> lstLabel = attrList.m_lstLabel;
		this.BattleTime = lstLabel[0];
		this.ArtifactName = lstLabel[1];
		this.RewardLabel = lstLabel[2];
		this.ExpLabel = lstLabel[3];
		this.ExitLabel = lstLabel[4];
		this.m_LabGetArtifcact = lstLabel[5];
		this.FakeObjTexture = attrList.m_lstTexture[0];
		this.m_FakeTween = this.FakeObjTexture.GetComponent<TweenPosition>();
	}

	public override void Update()
	{
		// While IsShowSpeed is set, each Update snaps CurExp to Exp, so the label that Init shows
		// as 0 switches to the full amount on the next Update.
		if (!this.IsShowSpeed)
		{
			return;
		}
		if (!this.IsShowSpeed)
		{
			this.CurExp = this.Exp;
		}
		else
		{
			this.CurExp = this.Exp;
		}
		this.UpdateLabel();
	}

	public override void Init(PveCopyEndUI parent, object vObjMsg)
	{
		// A message of any other type, or an id missing from the destiny table, leaves the panel
		// unfilled and the countdown unstarted.
		GC_ArtifactCopySceneEnd gc_ArtifactCopySceneEnd = vObjMsg as GC_ArtifactCopySceneEnd;
		if (gc_ArtifactCopySceneEnd == null)
		{
			return;
		}
		this.m_parent = parent;
		Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(gc_ArtifactCopySceneEnd.ArtifactId);
		if (dataById == null)
		{
			return;
		}
		UIManager.SetLabel(this.BattleTime, UITool.GetTimeStringBySec(gc_ArtifactCopySceneEnd.Duration));
		UIManager.SetLabel(this.ArtifactName, dataById.Name);
		UIManager.SetLabel(this.RewardLabel, StrDictionary.GetClientDictionaryString(50400, new object[]
		{
			dataById.Name
		}));
		UIManager.SetLabel(this.m_LabGetArtifcact, StrDictionary.GetClientDictionaryString((dataById.Class == 2) ? 160061 : 160060, Array.Empty<object>()));
		// The model is looked up by its FakeobjID as a child name, so a model that already exists
		// is reactivated rather than built twice.
		Transform modelTrans = GameManager.gameManager.ActiveScene.FakeObjTrans.transform.Find(dataById.FakeobjID.ToString());
		if (modelTrans == null)
		{
			bool created = this.FakeObj.initFakeObject(dataById.FakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
			GameManager.gameManager.ActiveScene.FakeObjCam.fieldOfView = 60f;
			// Clears effects left by an earlier Init before a new one may be attached.
			EffectManager.Instance.RemoveByGroupName("ArtifactWinPanelEffect");
			// Only class 2 models get the extra effect, and only when this call built the model;
			// the new child is looked up again to reach its EffectPoint.
			if (dataById.Class == 2 && created)
			{
				modelTrans = GameManager.gameManager.ActiveScene.FakeObjTrans.transform.Find(dataById.FakeobjID.ToString());
				if (modelTrans != null)
				{
					Transform effectPoint = modelTrans.Find("EffectPoint");
					if (effectPoint != null)
					{
						StringBuilder stringBuilder = MyStrBuilder.Get();
						stringBuilder.Append("WSScene/2_tianming_xinghun_qi_cz_0");
						// The path ends with the last two decimal digits of the id: id 1205
						// appends 5 (…cz_05), and id 1212 appends 12 (…cz_012).
						stringBuilder.Append(dataById.Id % 100);
						string effectPath = stringBuilder.ToString();
						MyStrBuilder.Recycle(stringBuilder);
						EffectManager.Instance.CreateEffect(effectPath, effectPoint.gameObject, 0, "ArtifactWinPanelEffect", -1, null, false);
					}
				}
			}
		}
		else if (!modelTrans.gameObject.activeSelf)
		{
			modelTrans.gameObject.SetActive(true);
		}
		// Class 1 models are tilted 30 degrees about z with the position tween off. Every other
		// class gets the tween on and no rotation. The enabled flag is written only when it
		// differs.
		bool tilted = dataById.Class == 1;
		if (this.m_FakeTween != null && this.m_FakeTween.enabled == tilted)
		{
			this.m_FakeTween.enabled = !tilted;
		}
		if (!tilted)
		{
			this.FakeObjTexture.transform.localRotation = Quaternion.identity;
		}
		else
		{
			this.FakeObjTexture.transform.localRotation = Quaternion.Euler(0f, 0f, 30f);
		}
		// Stores the target and resets CurExp to 0, so the UpdateLabel call below shows 0 first.
		this.ResetSpeed(dataById.GetExp);
		this.UpdateLabel();
		// Only the first id/count pair is used. The control is visible when any id is present, but
		// it is only filled when a count is present.
		this.ItemCtrl.gameObject.SetActive(gc_ArtifactCopySceneEnd.ItemId.Count > 0);
		if (gc_ArtifactCopySceneEnd.ItemCount.Count > 0)
		{
			// Reuses the control's existing item when there is one, and cleans it first so no
			// earlier state carries over.
			CItem cItem = this.ItemCtrl.Item ?? new CItem();
			cItem.CleanUp();
			cItem.ItemId = gc_ArtifactCopySceneEnd.ItemId[0];
			cItem.ItemCount = gc_ArtifactCopySceneEnd.ItemCount[0];
			this.ItemCtrl.ChangeItem(cItem, this.avg);
			this.ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
		}
		if (this.m_parent != null)
		{
			this.m_parent.StartCountDown();
		}
	}

	private void ResetSpeed(long lExp)
	{
		this.IsShowSpeed = true;
		this.expSpeed = (float)lExp / 2f;
		this.Exp = lExp;
		this.CurExp = 0L;
	}

	private void UpdateLabel()
	{
		UIManager.SetLabel(this.ExpLabel, Utils.GetExpString(this.CurExp));
	}

	public override void UpdateReturnBtnCountDownTxt(int counter)
	{
		UIManager.SetLabel(this.ExitLabel, StrDictionary.GetClientDictionaryString(50403, new object[]
		{
			counter
		}));
	}

	public override void CountDownEnd()
	{
		this.MaskOnClck();
	}

	public override void MaskOnClck()
	{
		// Here Exit runs only if the animation-end event registered in Awake fires.
		if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
		{
			CEventManager.Instance.FireEvent(EEventType.Event_BreakDestinyCopySceneCollectCameraAnim, null);
		}
		else
		{
			this.Exit();
		}
	}

	private void Exit()
	{
		CG_OptOnCSEnd cg_OptOnCSEnd = new CG_OptOnCSEnd();
		// Team leaders send request 3 and everyone else sends 0. Then player movement is cancelled
		// and the parent panel is closed.
		if (this.vMainPlayer.IsTeamLeader())
		{
			cg_OptOnCSEnd.OptRequest = 3;
			NetworkSystem.Instance.SendMessage(cg_OptOnCSEnd);
		}
		else
		{
			cg_OptOnCSEnd.OptRequest = 0;
			NetworkSystem.Instance.SendMessage(cg_OptOnCSEnd);
		}
		this.vMainPlayer.CancelAllMoveOpt(false, false);
		if (this.m_parent != null)
		{
			this.m_parent.ClosePanel();
		}
	}

	public UILabel BattleTime;

	public UILabel ArtifactName;

	public UILabel RewardLabel;

	public UILabel ExpLabel;

	private UILabel m_LabGetArtifcact;

	public UITexture FakeObjTexture;

	private TweenPosition m_FakeTween;

	public UIItemCtrl ItemCtrl;

	public UILabel ExitLabel;

	private bool IsShowSpeed;

	private float expSpeed;

	private long Exp;

	private long CurExp;

	private FakeObject FakeObj = new FakeObject();
}
