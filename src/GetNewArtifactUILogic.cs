/*
 * Shows a newly obtained artifact or destiny model, then flies its icon toward a menu button and
 * closes. Awake reads a pending id from the shared ArtifactData and builds the display with
 * InitDestiny or InitArtifact. The fly-out starts on a button click or after enough Update calls.
 * PlayTween gets the end point from a function-table row through GetTargetPositionForMove. When
 * the position tween finishes, the icon is hidden. When the alpha tween finishes, ExistUI closes
 * the UI, hides the model and resumes main-mission path search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Games.FakeObject;
using Games.Item;
using Games.LogicObj;
using Games.Mission;
using Garrevex;
using System.Text;
using Games.GlobeDefine;
using Games.Scene;
using UnityEngine;

internal class GetNewArtifactUILogic : ComponentBase
{
	private ArtifactData ArtifactData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.ArtifactData;
		}
	}

	public override void Awake()
	{
		this.InitAttr();
		this.FakeObj = new FakeObject();
		// A pending destiny id wins over a pending artifact id. The id that is shown is reset to
		// -1 so a later Awake does not show it again, while the other stays pending.
		if (this.ArtifactData.GetNewDestinyId > 0)
		{
			this.m_isArtifact = false;
			this.InitDestiny(this.ArtifactData.GetNewDestinyId);
			this.ArtifactData.GetNewDestinyId = -1;
		}
		else if (this.ArtifactData.GetNewArtifactId > 0)
		{
			this.m_isArtifact = true;
			// Only the artifact path fires the function-open update before building the display.
			CEventManager.Instance.FireEvent(EEventType.Event_Update_Common_FunctionOpen, null);
			this.InitArtifact(this.ArtifactData.GetNewArtifactId);
			this.ArtifactData.GetNewArtifactId = -1;
		}
		this.CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public void ExistUI()
	{
		// For destiny results, ExistUI also fires the artifact UI effect event with true.
		if (!this.m_isArtifact)
		{
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowArtifactUIEffect, true, null);
		}
		UIManager.CloseUI(247, true, false, null, Array.Empty<object>());
		if (this.FakeObj != null)
		{
			this.FakeObj.HideFakeObj(true);
		}
		GameManager.gameManager.MissionManager.OnMainMissionPathSearch();
	}

	public void ShowGetEffect()
	{
		this.ArtifactIcon.enabled = false;
	}

	private void OnClickPlayTween()
	{
		this.bClick = true;
		this.PlayTween();
	}

	private void PlayTween()
	{
		if (this.m_isArtifact)
		{
			// Function rows 516 and 519 name the UI and child path the icon flies to. The artifact
			// flag also selects the menu-index lookup in GetTargetPositionForMove.
			this.GetTargetPositionForMove(DataInstance<Tab_FunctionBase>.Instance.GetDataById(516), true);
		}
		else
		{
			this.GetTargetPositionForMove(DataInstance<Tab_FunctionBase>.Instance.GetDataById(519), false);
		}
		this.m_effectRoot.SetActive(false);
		this.m_Hide.SetActive(false);
		// The icon's idle tween is stopped and the icon is re-centred, so the fly-out starts from
		// a fixed offset.
		this.m_IconTween.enabled = false;
		this.m_IconTween.transform.localPosition = Vector3.zero;
		this.vTweenPos.PlayForward();
		this.vTweenAlpha.PlayForward();
		this.vTweenScale.PlayForward();
	}

	public override void Update()
	{
		// Once the icon has been clicked or auto-played, the counter stops and this method no
		// longer starts PlayTween.
		if (this.bClick || this.isPlayTweenByTime)
		{
			return;
		}
		// m_Time counts Update calls, not seconds. After calls 1 to 5 it is 5; the sixth call
		// makes it 6, which is greater than 5, and starts the tween.
		this.m_Time += 1f;
		if (this.m_Time > 5f)
		{
			this.isPlayTweenByTime = true;
			this.PlayTween();
		}
	}

	private void InitAttr()
	{
		// Binding runs once. Later calls keep the first list, so the tween and button callbacks
		// are not added twice.
		if (this.list != null)
		{
			return;
		}
		this.list = this.GetAttrList();
		this.ArtifactIcon = this.list.m_lstTexture[0];
		this.ArtifactName = this.list.m_lstLabel[0];
		this.ArtifactDesc = this.list.m_lstLabel[1];
		this.DestinyEndPosition = this.list.m_lstGameObj[0].transform;
		this.vTweenPos = this.list.m_lstGameObj[1].GetComponent<TweenPosition>();
		this.vTweenPosTran = this.vTweenPos.transform;
		this.vTweenScale = this.list.m_lstGameObj[1].GetComponent<TweenScale>();
		this.vTweenAlpha = this.list.m_lstGameObj[1].GetComponent<TweenAlpha>();
		// When the position tween finishes, the icon is hidden. When the alpha tween finishes, the
		// whole UI closes through ExistUI.
		this.vTweenPos.SetOnFinished(new EventDelegate.Callback(this.ShowGetEffect));
		this.vTweenAlpha.SetOnFinished(new EventDelegate.Callback(this.ExistUI));
		this.list.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickPlayTween)));
		this.m_Hide = this.list.m_lstGameObj[2];
		this.m_effectRoot = this.list.m_lstGameObj[3];
		this.m_iconBg = this.list.m_lstGameObj[4];
		this.ArtifactEndPosition = this.list.m_lstGameObj[5].transform;
		this.m_FakeObjRoot = this.list.m_lstGameObj[6].transform;
		this.m_ShowGetEffect = this.list.m_lstGameObj[7];
		this.m_ShowGetEffect.SetActive(false);
		this.m_IconTween = this.ArtifactIcon.GetComponent<TweenPosition>();
		this.m_titleIcon = this.list.m_lstSprite[0];
	}

	private void InitArtifact(int nId)
	{
		this.m_IconTween.enabled = false;
		Tab_ArtifactBase dataById = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return;
		}
		this.m_titleIcon.spriteName = "fuben_003";
		UIManager.SetLabel(this.ArtifactName, dataById.Name);
		this.m_iconBg.SetActive(true);
		this.m_effectRoot.SetActive(false);
		UIManager.SetLabel(this.ArtifactDesc, StrDictionary.GetClientDictionaryString(dataById.StrDescId, Array.Empty<object>()));
		// Artifacts sit at the origin at full scale, while InitDestiny uses a shifted root and a
		// different scale.
		this.m_FakeObjRoot.localPosition = Vector3.zero;
		this.vTweenPos.transform.localScale = new Vector3(1f, 1f, 1f);
		this.ArtifactIcon.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<UnityEngine.Camera>().targetTexture;
		this.FakeObj.initFakeObject(dataById.FakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
		// The tween starts from the current position and shrinks to 0.3; its end point is set
		// later in PlayTween.
		this.vTweenPos.from = this.vTweenPos.transform.localPosition;
		this.vTweenScale.to = new Vector3(0.3f, 0.3f, 0.3f);
	}

	private void InitDestiny(int nId)
	{
		Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return;
		}
		// Class 2 destinies use a different title sprite from the other classes.
		this.m_titleIcon.spriteName = ((dataById.Class == 2) ? "fuben_005" : "fuben_004");
		UIManager.SetLabel(this.ArtifactName, dataById.Name);
		this.m_iconBg.SetActive(false);
		bool flag = dataById.Class == 1;
		if (!this.m_effectRoot.activeSelf)
		{
			this.m_effectRoot.SetActive(true);
		}
		// The icon's idle tween runs for every class except 1. The flag is written only when it
		// differs.
		if (this.m_IconTween.enabled == flag)
		{
			this.m_IconTween.enabled = !flag;
		}
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(dataById.DescId, Array.Empty<object>());
		StringBuilder stringBuilder = MyStrBuilder.Get();
		// The dictionary text is prefixed with an NGUI colour tag.
		stringBuilder.Append("[FBFFFFFF]");
		stringBuilder.Append(clientDictionaryString);
		string desc = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		UIManager.SetLabel(this.ArtifactDesc, desc);
		this.m_FakeObjRoot.localPosition = new Vector3(9f, 0f, 0f);
		this.vTweenPos.transform.localScale = new Vector3(0.95f, 0.95f, 1.5f);
		// Without an active scene the method stops here and leaves the tween start and scale
		// unchanged. A missing fake-object root, camera or TransformOff child closes the UI
		// through ExistUI instead.
		if (GameManager.gameManager.ActiveScene == null)
		{
			return;
		}
		if (GameManager.gameManager.ActiveScene.FakeObjRoot == null)
		{
			this.ExistUI();
			return;
		}
		if (GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<UnityEngine.Camera>() == null)
		{
			this.ExistUI();
			return;
		}
		else
		{
			this.ArtifactIcon.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<UnityEngine.Camera>().targetTexture;
		}
		if (GameManager.gameManager.ActiveScene.FakeObjRoot.transform.Find("TransformOff") != null)
		{
			// A child named by FakeobjID is reactivated. Otherwise the model is built and, for
			// class 2, given an effect under its EffectPoint.
			Transform transform = GameManager.gameManager.ActiveScene.FakeObjTrans.transform.Find(dataById.FakeobjID.ToString());
			if (transform == null)
			{
				bool fakeObjCreated = this.FakeObj.initFakeObject(dataById.FakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
				EffectManager.Instance.RemoveByGroupName("GetNewArtifactUIEffect");
				if (dataById.Class == 2 && fakeObjCreated)
				{
					transform = GameManager.gameManager.ActiveScene.FakeObjTrans.transform.Find(dataById.FakeobjID.ToString());
					if (transform != null)
					{
						Transform effectPoint = transform.Find("EffectPoint");
						if (effectPoint != null)
						{
							StringBuilder pathBuilder = MyStrBuilder.Get();
							pathBuilder.Append("WSScene/2_tianming_xinghun_qi_cz_0");
							// Appends the last two decimal digits of the id; for example, id 3007
							// gives …cz_07.
							pathBuilder.Append(dataById.Id % 100);
							string path = pathBuilder.ToString();
							MyStrBuilder.Recycle(pathBuilder);
							EffectManager.Instance.CreateEffect(path, effectPoint.gameObject, 0, "GetNewArtifactUIEffect", -1, null, false);
						}
					}
				}
			}
			else if (!transform.gameObject.activeSelf)
			{
				transform.gameObject.SetActive(true);
			}
		}
		else
		{
			this.ExistUI();
		}
		// This also runs after the TransformOff fallback has already closed the UI.
		this.vTweenPos.from = this.vTweenPos.transform.localPosition;
		this.vTweenScale.to = new Vector3(0.3f, 0.3f, 0.3f);
	}

	private void GetTargetPositionForMove(Tab_FunctionBase vData, bool isArtifact)
	{
		// With no row, the tween keeps whatever end point it already had.
		if (vData == null)
		{
			return;
		}
		GameObject uiByName = UIManager.GetUIByName(vData.UIName);
		if (uiByName != null)
		{
			Transform transform = uiByName.transform.Find(vData.MovePath);
			if (transform == null)
			{
				LogModule.ErrorLog(string.Concat(new string[]
				{
					"表 Tab_FunctionBase ID 為 ",
					vData.ID.ToString(),
					" ",
					vData.FunctionName,
					" 功能的數據飛行目標 ",
					vData.UIName,
					"/",
					vData.MovePath,
					" 路徑配置錯誤!"
				}), Array.Empty<object>());
				return;
			}
			if (isArtifact)
			{
				// Artifact targets are children of the menu container, one per open entry, so the
				// entry's position among the open menus picks the child.
				List<Tab_BottomRightMenu> allMenus = new List<Tab_BottomRightMenu>();
				List<Tab_BottomRightMenu> listData = DataInstance<Tab_BottomRightMenu>.Instance.ListData;
				for (int i = 0; i < listData.Count; i++)
				{
					allMenus.Add(listData[i]);
				}
				// Sorts by ascending SortId.
				allMenus.Sort((Tab_BottomRightMenu left, Tab_BottomRightMenu right) => left.SortId - right.SortId);
				List<Tab_BottomRightMenu> openMenus = new List<Tab_BottomRightMenu>();
				for (int j = 0; j < allMenus.Count; j++)
				{
					Tab_BottomRightMenu tab_BottomRightMenu = allMenus[j];
					// An entry counts as open when its function bit is set in FunctionOpen, or
					// when its FunctionBaseID is -1.
					if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, tab_BottomRightMenu.FunctionBaseID) || tab_BottomRightMenu.FunctionBaseID == -1)
					{
						openMenus.Add(tab_BottomRightMenu);
					}
				}
				// If the function is not among the open entries, the index stays 0 and the first
				// child is used. For example, open entries sorted as [id -1, id 516, other] give
				// index 1 for row 516, so child 1 is the target.
				int nIndex = 0;
				for (int k = 0; k < openMenus.Count; k++)
				{
					if (openMenus[k].FunctionBaseID == vData.ID)
					{
						nIndex = k;
						break;
					}
				}
				// An index at or past the container's child count logs an error and leaves the end
				// point unchanged.
				if (nIndex < transform.childCount)
				{
					GameObject entryObj = transform.GetChild(nIndex).gameObject;
					if (entryObj != null)
					{
						// The tween object's local position is mapped through the target's
						// transform into world space, then back through the tween object's own
						// transform. The result becomes the tween end point.
						Vector3 position = entryObj.transform.TransformPoint(this.vTweenPosTran.localPosition);
						Vector3 endPos = this.vTweenPosTran.InverseTransformPoint(position);
						this.vTweenPos.to = endPos;
						return;
					}
					LogModule.ErrorLog(string.Format("Tab_FunctionBase MovePath is Error  ID:{0},MovePath:{1},nIndex:{2}", vData.ID, vData.MovePath, nIndex), Array.Empty<object>());
					return;
				}
				else
				{
					LogModule.ErrorLog(string.Format("Tab_FunctionBase MovePath is Error  ID:{0},MovePath:{1},nIndex:{2}", vData.ID, vData.MovePath, nIndex), Array.Empty<object>());
				}
			}
			else
			{
				// Destiny targets use the found child itself.
				GameObject targetObj = transform.gameObject;
				if (targetObj != null)
				{
					Vector3 position = targetObj.transform.TransformPoint(this.vTweenPosTran.localPosition);
					Vector3 endPos = this.vTweenPosTran.InverseTransformPoint(position);
					this.vTweenPos.to = endPos;
					return;
				}
				LogModule.ErrorLog(string.Format("Tab_FunctionBase MovePath is Error  ID:{0},MovePath:{1}", vData.ID, vData.MovePath), Array.Empty<object>());
				return;
			}
			return;
		}
		// Reached when no UI with the row's UIName is found.
		LogModule.ErrorLog(string.Format("Tab_FunctionBase MovePath is Error  ID:{0},MovePath:{1}", vData.ID, vData.MovePath), Array.Empty<object>());
	}

	public static void OnOpenUI(bool bSuccess, object[] param)
	{
		// param[0] must be a boxed int or the unboxing cast throws. It is forwarded as the event
		// argument.
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowGetNewArtifactUI, (int)param[0], null);
	}

	private UITexture ArtifactIcon;

	private UILabel ArtifactName;

	private UILabel ArtifactDesc;

	private Transform DestinyEndPosition;

	private Transform ArtifactEndPosition;

	private TweenPosition vTweenPos;

	private Transform vTweenPosTran;

	private TweenAlpha vTweenAlpha;

	private FakeObject FakeObj;

	private AttributeList list;

	private TweenScale vTweenScale;

	private GameObject m_Hide;

	private GameObject m_effectRoot;

	private GameObject m_iconBg;

	private UISprite m_titleIcon;

	private bool m_isArtifact;

	private Transform m_FakeObjRoot;

	private GameObject m_ShowGetEffect;

	private TweenPosition m_IconTween;

	private float m_Time;

	private bool bClick;

	private bool isPlayTweenByTime;
}
