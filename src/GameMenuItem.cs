/*
 * Drives one button in a menu strip from a Tab_TopRightMenu row. Awake finds the child widgets
 * through an AttributeList, hooks up the click handler and subscribes to menu events. InitItem
 * must then be called with the row before any other method, because almost every method reads
 * m_Data. InitItem sets the icon, effect, red point and new-icon state by the row's Type and ID.
 * ItemBtnOnClick either toggles the strip (Type -1), opens a panel or runs a scene-dependent
 * action, then sets the one-shot PlayerDataPool flags that the effect checks read. The toggle item
 * fires Event_OnMenuClose/Open to every item, and OnClose/OnOpen tween each item from its Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garrevex;
using UnityEngine;

/// <summary>
/// 右下角菜单UI
/// </summary>
public class GameMenuItem : ComponentBase
{
	/// <summary>
	/// Behaviour keys for Tab_TopRightMenu.Type, switched on in ItemBtnOnClick. Type_Invalid (-1)
	/// marks the collapse toggle item, not an unusable row. Type_Blood and Type_ZhiYin have no case
	/// in the click switch, so those rows run only the ID-based steps after it.
	/// </summary>
	private enum EMenumType
	{
		Type_Invalid = -1,
		Type_ShowUI,
		Type_Blood,
		Type_Pvp,
		Type_ZhuQue,
		Type_ZhiYin,
		Type_Up,
		Type_WeiTianLu
	}

	/// <summary>
	/// Compared with m_Data.ID in InitItem, ControlEffect and ItemBtnOnClick; the same value also
	/// appears in XianYuLimitID, so this item ignores clicks while Utils.IsInOtherWorld() is true.
	/// </summary>
	private const int KaiFuMenuId = 18;

	/// <summary>
	/// 菜单图标
	/// </summary>
	private UISprite m_MenuIcon;
	/// <summary>
	/// 是否收缩
	/// </summary>
	private GameObject m_ShrinkBtn;
	/// <summary>
	/// 收缩时出现红点
	/// </summary>
	private GameObject m_RedPoint;
	/// <summary>
	/// 特效
	/// </summary>
	private GameObject m_EffectRoot;
	/// <summary>
	/// 收缩后气泡
	/// </summary>
	private GameObject m_QiPao;
	private UILabel mQiPaoLab;
	/// <summary>
	/// Fade tween on lstGameObj[6]; it shares that object with m_TweenPosition so the slide and the
	/// fade run on the same node.
	/// </summary>
	private TweenAlpha m_TweemAlpha;
	/// <summary>
	/// 菜单文字
	/// </summary>
	private UILabel m_NameLabel;
	/// <summary>
	/// 菜单文字背景
	/// </summary>
	private UISprite m_NameLabelSp;
	/// <summary>
	/// OnClose rewrites from/to and plays it forward; OnOpen plays it in reverse to slide the item
	/// back.
	/// </summary>
	private TweenPosition m_TweenPosition;
	public TweenPosition TweenPosition => m_TweenPosition;

	/// <summary>
	/// 是否为新功能
	/// </summary>
	private GameObject m_NewIcon;

	/// <summary>
	/// Assigned only by InitItem. Id falls back to -1 while it is null, but the other members read
	/// it directly.
	/// </summary>
	private Tab_TopRightMenu m_Data;
	public Tab_TopRightMenu MenuData => m_Data;

	public int Id => m_Data == null ? -1 : m_Data.ID;
	/// <summary>
	/// Set by the owner of the strip. The tens digit selects the row handled in OnClose (1 or 2)
	/// and the units digit gives the slot, used for the slide start and the open delay.
	/// </summary>
	public int Index { get; set; }

	/// <summary>
	/// Only meaningful on the Type -1 toggle item: true while the strip is expanded. InitItem
	/// copies bIsOpen into it, and clicks and menu events flip it.
	/// </summary>
	private bool m_IsOpen = true;
	/// <summary>
	/// Row IDs whose clicks return silently while Utils.IsInOtherWorld() is true; matched with the
	/// Linq Contains extension.
	/// </summary>
	private int[] XianYuLimitID = new int[] { 1, 4, 5, 6, 9, 18, 51};

	private Vector3 m_OpenRotate;
	private Vector3 m_CloseRotate;

	/// <summary>
	/// Records that a red point was requested on the toggle item. A collapse then shows the dot and
	/// an expand hides it; SetRedPointFalse clears it.
	/// </summary>
	private bool m_bShouSuoRedPoint;
	/// <summary>
	/// One flag per item for all effect branches in InitItem. The first effect created on
	/// m_EffectIcon sets it, and later InitItem calls skip creation.
	/// </summary>
	private bool m_IsInitEffect;
	private GameObject m_EffectIcon;
	private Transform m_EffectIconTr;
	private TweenPosition m_OpenTweenPos;
	private TweenAlpha m_OpenTweenAlpha;
	private TweenScale m_OpenTweenScale;
	private TweenScale m_FirstOpenTwennScale;
	private UIButton m_MenuBtn;
	private GameObject m_100ZheKouTitle;
	/// <summary>
	/// Null until InitInspector runs; being non-null makes later InitInspector calls return at
	/// once.
	/// </summary>
	private AttributeList vScripy;

	/// <summary>
	/// InitInspector runs before RegisterEvent, so the widget fields are set before any event
	/// handler can be invoked.
	/// </summary>
	public override void Awake()
	{
		InitAttr();
		InitInspector();
		RegisterEvent();
	}

	/*
	 * 添加事件监听
	 */
	public void RegisterEvent()
	{
		// Both effect events go to ControlEffect, which picks the check by this item's ID. Every
		// item receives every broadcast and filters for itself.
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ControlMenuEffect, ControlEffect);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ControlMenuEffect_ZhanJiaCS, ControlEffect);
		CEventManager.Instance.RegisterEvent(EEventType.Event_OnMenuClose, OnCloseMenu);
		CEventManager.Instance.RegisterEvent(EEventType.Event_OnMenuOpen, OnOpenMenu);
	}

	/*
	 * 销毁事件监听
	 */
	public override void OnDestroy()
	{
		// Removes the same four handlers that RegisterEvent added, with the same event types and
		// generic signatures.
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ControlMenuEffect, ControlEffect);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ControlMenuEffect_ZhanJiaCS, ControlEffect);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMenuClose, OnCloseMenu);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMenuOpen, OnOpenMenu);
	}

	/// <summary>
	/// Fades out and slides 60 units right in 0.1s from a start computed from Index. For example,
	/// Index 13 gives tens 1 and units 3, so from.x = -3*58 = -174 and to.x = -114, keeping the
	/// current y. An Index outside 10-29 leaves from at zero, so the item slides from (0,0,0) to
	/// (60,0,0).
	/// </summary>
	public void OnClose()
	{
		m_TweemAlpha.from = 1f;
		m_TweemAlpha.to = 0;
		m_TweemAlpha.duration = 0.1f;
		m_TweemAlpha.PlayForward();
		Vector3 from = Vector3.zero;
		Vector3 localPos = transform.localPosition;
		if (Index / 10 == 1)
		{
			from = new Vector3(-1 * (Index % 10) * 58, localPos.y, 0);
		}
		else if (Index / 10 == 2)
		{
			from = new Vector3(-1 * (Index % 10) * 58, localPos.y, 0);
		}

		Vector3 to = new Vector3(from.x + 60, from.y, from.z);
		m_TweenPosition.from = from;
		m_TweenPosition.to = to;
		m_TweenPosition.duration = 0.1f;
		m_TweenPosition.PlayForward();
	}

	/// <summary>
	/// Reverses the close slide, then staggers the open tweens by slot. Index 25 gives modIndex 5-2
	/// = 3 and delay 0.01 + 3*0.07 = 0.22s. Indexes with units digit 0-2 clamp to 0 and get 0.01s,
	/// so the first three slots open together.
	/// </summary>
	public void OnOpen()
	{
		m_TweenPosition.duration = 0.1f;
		m_TweenPosition.PlayReverse();
		// From and to are both 1, so reversing the fade leaves the item fully visible however far
		// the close fade had run.
		m_TweemAlpha.from = 1;
		m_TweemAlpha.to = 1;
		m_TweemAlpha.PlayReverse();

		int modIndex = (Index % 10) - 2;
		if (modIndex <= 0)
			modIndex = 0;
		float delay = 0.01f + modIndex * 0.07f;
		m_OpenTweenPos.delay = delay;
		m_OpenTweenAlpha.delay = delay;
		m_OpenTweenScale.delay = delay;
		// Each open tween is reset before playing, so repeated opens always start from the
		// beginning pose rather than the last one.
		m_OpenTweenPos.ResetToBeginning();
		m_OpenTweenPos.PlayForward();
		m_OpenTweenAlpha.ResetToBeginning();
		m_OpenTweenAlpha.PlayForward();
		m_OpenTweenScale.ResetToBeginning();
		m_OpenTweenScale.PlayForward();

		m_TweemAlpha.ResetToBeginning();
		m_TweenPosition.ResetToBeginning();
	}


	private void InitAttr()
	{
		m_OpenRotate = new Vector3(0, 0, 0);
		m_CloseRotate = new Vector3(0, 0, 180);
		m_IsOpen = true;
	}

	/// <summary>
	/// Maps the AttributeList by fixed position: objects 0 icon sprite, 1 shrink button, 2 red
	/// point, 3 effect root, 4 new icon, 5 bubble with a child named "Label", 6 both close tweens,
	/// 7 name background, 8 effect icon, 9 open-tween root, 10 title; label 0 is the name. A field
	/// is filled only while null, so values already assigned are kept.
	/// </summary>
	private void InitInspector()
	{
		if (vScripy != null)
		{
			return;
		}
		vScripy = GetAttrList();
		List<GameObject> lstGameObj = vScripy.m_lstGameObj;
		if (m_MenuIcon == null)
		{
			m_MenuIcon = lstGameObj[0].GetComponent<UISprite>();
		}

		if (m_ShrinkBtn == null)
		{
			m_ShrinkBtn = lstGameObj[1];
		}

		if (m_RedPoint == null)
		{
			m_RedPoint = lstGameObj[2];
		}

		if (m_EffectRoot == null)
		{
			m_EffectRoot = lstGameObj[3];
		}

		if (m_NewIcon == null)
		{
			m_NewIcon = lstGameObj[4];
		}

		if (m_QiPao == null)
		{
			m_QiPao = lstGameObj[5];
			mQiPaoLab = m_QiPao.transform.Find("Label").GetComponent<UILabel>();
		}

		if (m_TweemAlpha == null)
		{
			m_TweemAlpha = lstGameObj[6].GetComponent<TweenAlpha>();
		}

		if (m_TweenPosition == null)
		{
			m_TweenPosition = lstGameObj[6].GetComponent<TweenPosition>();
		}

		if (m_NameLabelSp == null)
		{
			m_NameLabelSp = lstGameObj[7].GetComponent<UISprite>();
		}

		if (m_EffectIcon == null)
		{
			m_EffectIcon = lstGameObj[8];
			m_EffectIconTr = m_EffectIcon.transform;
		}

		GameObject openTween = lstGameObj[9];

		if (m_100ZheKouTitle == null)
		{
			m_100ZheKouTitle = lstGameObj[10];
		}

		List<UILabel> lstLabel = vScripy.m_lstLabel;
		m_NameLabel = lstLabel[0];
		m_OpenTweenPos = openTween.GetComponent<TweenPosition>();
		m_OpenTweenAlpha = openTween.GetComponent<TweenAlpha>();
		m_OpenTweenScale = openTween.GetComponent<TweenScale>();
		// The child must be named exactly FirstOpenIcon. PlayFirstShowTween reparents the icon and
		// effect under it, and FirstOpenTweenOver moves them back under openTween.
		m_FirstOpenTwennScale = transform.Find("FirstOpenIcon").GetComponent<TweenScale>();

		m_MenuBtn = gameObject.GetComponent<UIButton>();
		if (m_MenuBtn != null)
		{
			// Clearing first keeps ItemBtnOnClick as the only click delegate, even if this method
			// reaches this point again.
			m_MenuBtn.onClick.Clear();
			m_MenuBtn.onClick.Add(new EventDelegate(ItemBtnOnClick, gameObject));
		}
	}

	/// <summary>
	/// Configures the item for a row; it can be called again when the same item is reused. The
	/// KaiFu branch sets isFinish once the month-card function row is found, which makes the method
	/// return after SetQiPao_FuLi and skip the generic new-icon logic below. bIsOpen is only used
	/// for Type -1 rows.
	/// </summary>
	public void InitItem(Tab_TopRightMenu vData, bool bIsOpen = true)
	{
		bool isFinish = false;
		m_Data = vData;
		gameObject.name = vData.Name;
		// Hidden on every call so that a reused item only shows the title when the
		// EM_NewFirstRecharge branch turns it back on.
		m_100ZheKouTitle.SetActive(false);
		if (m_Data.Type == (int)EMenumType.Type_Invalid)
		{
			this.m_MenuBtn.ClickTime = 0.2f;
			m_IsOpen = bIsOpen;
			if (!m_ShrinkBtn.activeSelf)
			{
				m_ShrinkBtn.SetActive(true);
			}
		}
		else
		{
			this.m_MenuBtn.ClickTime = 0.05f;
			if (!m_MenuIcon.gameObject.activeSelf)
			{
				m_MenuIcon.gameObject.SetActive(true);
			}

			m_MenuIcon.spriteName = m_Data.Icon;
			UIManager.SetLabel(m_NameLabel, m_Data.NameLabel);
			// Only row ID 52 passes 1 as the last SetActIcon argument; every other row passes 0.
			if (m_Data.ID == 52)
			{
				UIManager.SetActIcon(m_MenuIcon, m_Data.Icon, 1);
			}
			else
			{
				UIManager.SetActIcon(m_MenuIcon, m_Data.Icon, 0);
			}
		}

		// ParamList[1] == 0 asks for the effect. Rows with their own check in ControlEffect apply
		// it there. A generic row with a non-zero value falls through ControlEffect with no
		// change, so m_EffectRoot keeps its current state.
		if (vData.ParamList[1] == 0)
		{
			ControlEffect(true);
		}
		else
		{
			ControlEffect(false);
		}

		// The rank effect turns on only if the rank panel has not been opened yet and IsOpenRank
		// holds. Clearing spriteName lets the created effect stand in for the icon.
		if (vData.ID == KaiFuMenuId)
		{
			if (GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang == false && IsOpenRank())
			{
				ControlEffect_KaiFuPaiHang(true);
			}

			m_MenuIcon.spriteName = null;
			if (m_IsInitEffect == false)
			{
				m_IsInitEffect = true;
				EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_KFHD_01", m_EffectIcon, 0, "WS_UI_tbani_KFHD_01");
				if (!m_EffectIcon.activeSelf)
				{
					m_EffectIcon.SetActive(true);
				}
			}
			#region 显示福利的红点
			// If function row 522 is missing, the method returns here, before SetQiPao_FuLi and
			// the generic new-icon steps.
			Tab_FunctionBase functionOpenData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(522);//月卡特惠
			if (functionOpenData == null)
				return;
			isFinish = true;
			// MFId is range-checked before the enum cast so that only flag IDs inside the
			// mission-flag range are queried.
			if (functionOpenData.MFId >= (int)EMissionFlagId.EMF_BeginFlag
									  && functionOpenData.MFId <= (int)EMissionFlagId.EMF_EndFlag)
			{
				if (functionOpenData.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionOpenData.MFId))
				{
					if (!m_NewIcon.activeSelf)
					{
						m_NewIcon.SetActive(true);
					}
				}
				else
				{
					if (m_NewIcon.activeSelf)
					{
						m_NewIcon.SetActive(false);
					}
				}
			}
			#endregion
		}
		else if (vData.ID == (int)EM_FunctionID.EM_RecharGel)
		{
			if (GameManager.gameManager.PlayerDataPool.IsOpenRecharge2 == false)
			{
				ControlEffect_FirstRecharge2(true);
			}

			// Three states. No recharge total gives the first effect and a blank icon. A non-zero
			// total without EMF_OpenFirstPunch_2 recycles the effect icon's children and builds a
			// different effect. A set flag only recycles the children, so the configured sprite
			// shows. m_IsInitEffect gates creation only, not recycling.
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) == 0)
			{
				if (m_IsInitEffect == false)
				{
					m_IsInitEffect = true;
					EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_SC_01", m_EffectIcon, 0, "WS_UI_tbani_SC_01");
					if (!m_EffectIcon.activeSelf)
					{
						m_EffectIcon.SetActive(true);
					}
				}

				m_MenuIcon.spriteName = null;
			}
			else
			{
				if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_OpenFirstPunch_2))
				{
					if (m_IsInitEffect == false)
					{
						m_IsInitEffect = true;
						//销毁招财兽
						for (int i = 0; i < m_EffectIconTr.childCount; i++)
						{
							var tran = m_EffectIconTr.GetChild(i);
							GameManager.gameManager.ABManager.Recycle(tran.gameObject);
						}
						EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_CZZC_01", m_EffectIcon, 0, "WS_UI_tbani_CZZC_01");
						if (!m_EffectIcon.activeSelf)
						{
							m_EffectIcon.SetActive(true);
						}
					}
					m_MenuIcon.spriteName = null;
				}
				else
				{
					//销毁招财兽
					for (int i = 0; i < m_EffectIconTr.childCount; i++)
					{
						var tran = m_EffectIconTr.GetChild(i);
						GameManager.gameManager.ABManager.Recycle(tran.gameObject);
					}
				}
			}
		}
		else if (vData.ID == (int)EM_FunctionID.EM_FirstRecharge)
		{
			m_MenuIcon.spriteName = null;
			if (m_IsInitEffect == false)
			{
				m_IsInitEffect = true;
				EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_SC_01", m_EffectIcon, 0, "WS_UI_tbani_SC_01");
				if (!m_EffectIcon.activeSelf)
				{
					m_EffectIcon.SetActive(true);
				}
			}
			if (GameManager.gameManager.PlayerDataPool.IsOpenRecharge == false)
			{
				ControlEffect_FirstRecharge(true);
			}
		}
		else if (vData.ID == (int)EM_FunctionID.EM_NewFirstRecharge)
		{
			m_MenuIcon.spriteName = null;
			if (m_IsInitEffect == false)
			{
				m_IsInitEffect = true;
				EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_SC_01", m_EffectIcon, 0, "WS_UI_tbani_SC_01");
				if (!m_EffectIcon.activeSelf)
				{
					m_EffectIcon.SetActive(true);
				}
			}
			if (GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew == false)
			{
				ControlEffect_FirstRechargeNew(true);
			}

			// Only this branch re-enables the title that was hidden at the top of InitItem.
			m_100ZheKouTitle.SetActive(true);
		}else if (vData.ID == (int)EM_FunctionID.BossGaobaoButton)
		{
			m_MenuIcon.spriteName = null;
			if (m_IsInitEffect == false)
			{
				m_IsInitEffect = true;
				EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tbani_SC_01", m_EffectIcon, 0, "WS_UI_tbani_SC_01");
				if (!m_EffectIcon.activeSelf)
				{
					m_EffectIcon.SetActive(true);
				}
			}
			if (GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint() == false)
			{
				ControlEffect_BossGaoBao(true);
			}
		}
		else if (vData.ID == (int)EM_FunctionID.EM_ZhanJiaCS)
		{
			if (GameManager.gameManager.PlayerDataPool.IsOpenZhanJia == false)
			{
				ControlEffect_ZhanJia(true);
			}
		}

		// Called for every row, but it only acts when the row is EM_FuLi.
		SetQiPao_FuLi();


		if (isFinish)
		{
			//没有处理下边添加的UIInfo 在这里做为警示
			//这里是需要特殊处理的菜单
			return;
		}

		 Tab_FunctionBase tabData = null;
		 bool isHaveGIftType = false;
		 bool isOpen = false;
		// Generic new-icon check. Any entry in the UIInfo's DimondTabFunctionIdList other than -1
		// marks the row as gift type. isOpen becomes true at the first listed function whose
		// IsShowNewIcon is set and whose mission flag is on. With no such entries, the row's own
		// FunctionBaseID decides instead.
		Tab_UIInfo uiTab = DataInstance<Tab_UIInfo>.Instance.GetDataById(vData.UIInfo);
		if (uiTab != null)
		{
			for (int j = 0; j < uiTab.DimondTabFunctionIdList.Count; j++)
			{
				if (uiTab.DimondTabFunctionIdList[j] != -1)
				{
					isHaveGIftType = true;
					tabData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(uiTab.DimondTabFunctionIdList[j]);
					if (tabData != null && tabData.MFId >= (int)EMissionFlagId.EMF_BeginFlag
										&& tabData.MFId <= (int)EMissionFlagId.EMF_EndFlag)
					{
						if (tabData.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tabData.MFId))
						{
							isOpen = true;
							break;
						}
					}
				}
			}
		}

		if (!isHaveGIftType)
		{
			if (vData.FunctionBaseID != -1)
			{
				var funtion = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vData.FunctionBaseID);
				// A missing function row returns here, leaving m_NewIcon as it was and skipping
				// the Monday luck-draw check.
				if(funtion == null)
					return;
				
				if (funtion.MFId >= (int)EMissionFlagId.EMF_BeginFlag
					&& funtion.MFId <= (int)EMissionFlagId.EMF_EndFlag)
				{
					isOpen = funtion.IsShowNewIcon &&
							 GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)funtion.MFId);
				}
			}
			else
			{
				this.m_NewIcon.SetActive(false);
			}
		}

		// Applies the result for every row that gets this far, overriding the earlier hide in the
		// no-function case.
		this.m_NewIcon.SetActive(isOpen);
		// The Monday luck-draw row recomputes isOpen. It shows if any draw item has a ShowNewMDId
		// inside the item range, an UnlockLevel at or below the player level, and mission data
		// still 0 for that ID.
		if (vData.ID == (Int32) EM_FunctionID.EM_MondayLuckDraw)
		{
			isOpen = false;
			var _lstLuckDrawItem = DataInstance<Tab_MondayLuckDrawItem>.Instance.ListData;
			for (var i = 0; i < _lstLuckDrawItem.Count; i++)
			{
				if (_lstLuckDrawItem[i].ShowNewMDId >=
					    (Int32) EMissionDataId.EMD_MondayLuckDrawItem1_BeginFlag
				    && _lstLuckDrawItem[i].ShowNewMDId <=
					    (Int32) EMissionDataId.EMD_MondayLuckDrawItem1_EndFlag
				    && GameManager.gameManager.PlayerDataPool.AttrData.Level >= _lstLuckDrawItem[i].UnlockLevel
				    && GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) _lstLuckDrawItem[i].ShowNewMDId) ==
				    0)
				{
					isOpen = true;
				}
			}

			m_NewIcon.SetActive(isOpen);
		}
	}

	// 贴气泡显示
	public void SetQiPao_FuLi()
	{
		// Once the welfare panel has been opened, the bubble is hidden. Otherwise a hidden bubble
		// is shown with the level-up gift text first, or the ShenQiRenZhu text second, or stays
		// hidden. A bubble that is already showing keeps its text.
		if (m_Data.ID == (int)EM_FunctionID.EM_FuLi)
		{
			if (GameManager.gameManager.PlayerDataPool.IsOpenFuLi)
			{
				if (m_QiPao.activeSelf)
				{
					m_QiPao.SetActive(false);
				}
			}
			else
			{
				if (m_QiPao.activeSelf == false)
				{
					bool isTip = IsLevelUpGift() ;
					if (isTip)
					{
						m_QiPao.SetActive(true);
						mQiPaoLab.text = StrDictionary.GetClientDictionaryString(40502);
					}
					else if (IsShenQiRenZhuRed())
					{
						m_QiPao.SetActive(true);
						mQiPaoLab.text = StrDictionary.GetClientDictionaryString(40503);
					}
				}
			}
		}
	}
	/// <summary>
	/// Text comes from the dictionary entry ParamList[2] and is only written when showing; hiding
	/// leaves the old text in place.
	/// </summary>
	public void SetQiPao(bool state)
	{
		if (m_QiPao.activeSelf != state)
		{
			m_QiPao.SetActive(state);
		}
		if (state)
		{
			mQiPaoLab.text = StrDictionary.GetClientDictionaryString(m_Data.ParamList[2]);
		}
	}

	private void ControlEffect_PetCrtitical(bool bIsShow)
	{
		bool isShow = false;
		if (bIsShow)
		{
			isShow = GameManager.gameManager.PlayerDataPool.PetData.IsFirstClick == true;
		}
		if (m_EffectRoot.activeSelf != bIsShow)
		{
			m_EffectRoot.SetActive(bIsShow);
		}
	}

	/*
	 * 更改特效
	 */
	private void ControlEffect(bool bIsShow)
	{
		if (m_Data.ID == KaiFuMenuId)
		{
			ControlEffect_KaiFuPaiHang(bIsShow);
		}
		else if ((int)EM_FunctionID.EM_RecharGel == m_Data.ID)
		{
			ControlEffect_FirstRecharge2(bIsShow);
		}
		else if ((int)EM_FunctionID.EM_FirstRecharge == m_Data.ID)
		{
			ControlEffect_FirstRecharge(bIsShow);
		}
		else if ((int)EM_FunctionID.EM_ZhanJiaCS == m_Data.ID)
		{
			ControlEffect_ZhanJia(bIsShow);
		}
		else if ((int)EM_FunctionID.EM_NewFirstRecharge == m_Data.ID)
		{
			ControlEffect_FirstRechargeNew(bIsShow);
		}else if ((int)EM_FunctionID.BossGaobaoButton == m_Data.ID)
		{
			ControlEffect_BossGaoBao(bIsShow); 
		}else if ((int)EM_FunctionID.RMBTab == m_Data.ID)
		{
			ControlEffect_RMBRecharge(bIsShow);
		}else if (m_Data.ParamList[1] == 0)
		{
			UIChecker.SetActive(m_EffectRoot, bIsShow);
		}
	}

	/*
	 * 控制首充特效
	 */
	private void ControlEffect_FirstRecharge(bool bIsShow)
	{
		// Shown only while requested and the panel has not been opened. ItemBtnOnClick sets
		// IsOpenRecharge and calls this with false, so the effect stays off after the first click.
		bool bIsTakeOut = bIsShow && (GameManager.gameManager.PlayerDataPool.IsOpenRecharge == false);
		UIChecker.SetActive(m_EffectRoot, bIsTakeOut);
	}

	private void ControlEffect_FirstRecharge2(bool bIsShow)
	{
		bool bIsTakeOut = bIsShow && (GameManager.gameManager.PlayerDataPool.IsOpenRecharge2 == false);
		UIChecker.SetActive(m_EffectRoot, bIsTakeOut);
	}

	/// <summary>
	/// 开服排行
	/// </summary>
	/// <param name="bIsShow"></param>
	private void ControlEffect_KaiFuPaiHang(bool bIsShow)
	{
		bool bIsTakeOut = bIsShow && GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang == false;
		UIChecker.SetActive(m_EffectRoot, bIsTakeOut);
	}

	private void ControlEffect_BossGaoBao(bool bIsShow)
    {
		bool bIsTakeOut = bIsShow && GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint() == false;
		UIChecker.SetActive(m_EffectRoot, bIsTakeOut);
	}

	private void ControlEffect_RMBRecharge(bool bIsShow) {
		// The red point shows if any one of the four investment or month-card checks reports a red
		// point and bIsShow is true.
		var bIsTakeOut = bIsShow && (GameManager.gameManager.UpAndRedPointManager.CheckYueKaRedPoint()
										 || GameManager.gameManager.UpAndRedPointManager.CheckVipInvcestRedPoint()
										 || GameManager.gameManager.UpAndRedPointManager
											 .CheckYuanBaoPlusInvestRedPoint()
										 || GameManager.gameManager.UpAndRedPointManager.CheckBOSSInvestRedPoint());
		UIChecker.SetActive(m_RedPoint, bIsTakeOut);
	}

	/// <summary>
	/// 控制战甲绘卷
	/// </summary>
	/// <param name="bIsShow"></param>
	private void ControlEffect_ZhanJia(bool bIsShow)
	{
		var isOpenMark = false;
		var zhanJiaLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1600);
		if (zhanJiaLimit != null)
		{
			// Mission data packs a refresh stamp and a count: value/100 is the stamp and value%100
			// is the count. For example, 123405 gives stamp 1234 and count 5. The count stands
			// only if CheckRefreshTime returns 1234, otherwise it is 0. The mark is set while
			// AttendTimes is greater than the count.
			var fefreshData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)zhanJiaLimit.MDId);
			var fefreshTime = TimeCheckHelp.CheckRefreshTime(fefreshData / 100, ERefreshType.DailyAtFive);
			var attendTimes = fefreshData / 100 == fefreshTime ? fefreshData % 100 : 0;
			if (zhanJiaLimit.AttendTimes > attendTimes)
			{
				isOpenMark = true;
			}
		}

		var isRewardRedMark = GameManager.gameManager.PlayerDataPool.ZhanJiaData
			.CheckZhanJiaPaintingRewardRedPoint();
		var isMissionRedMark = GameManager.gameManager.PlayerDataPool.ZhanJiaData
			.CheckZhanJiaPaintingMissionRedPoint();
		// Reward and mission red points show the dot even when bIsShow is false. The attend-times
		// mark also needs bIsShow and the panel not yet opened.
		var bIsTakeOut = (bIsShow && GameManager.gameManager.PlayerDataPool.IsOpenZhanJia == false && isOpenMark)
						 || isRewardRedMark || isMissionRedMark;
		UIChecker.SetActive(m_RedPoint, bIsTakeOut);
	}

	/*
	 * 控制首充新特效
	 */
	private void ControlEffect_FirstRechargeNew(bool bIsShow)
	{
		bool bIsTakeOut = bIsShow && GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew == false;
		UIChecker.SetActive(m_EffectRoot, bIsTakeOut);
	}

	/// <summary>
	/// 开服排行
	/// </summary>
	/// <returns></returns>
	private bool IsOpenRank()
	{
		// Uses only the calendar date of the server open, plus 6 days. (int) truncates toward
		// zero, so it returns true until a full day past that date. For example, open on day 1
		// gives day 7 00:00; day 7 at 18:00 is -0.75 days and truncates to 0, so true; day 8 00:01
		// truncates to -1, so false. After that it falls back to the rank red-point check.
		var serverOpenDate = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
			GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
		serverOpenDate = serverOpenDate.AddDays(6);
		var serverToday = ServerTimeHelper.GetCurDateTime();
		var timeOffset = serverOpenDate - serverToday;
		if ((int)timeOffset.TotalDays >= 0)
		{
			return true;
		}

		if (GameManager.gameManager.PlayerDataPool.KaiFuActivityData.CheckKaiFuPaiHangRedPoint())
		{
			return true;
		}

		return false;
	}

	/*
	 * 设置红点显示
	 */
	public void SetRedPointTrue()
	{
		// An expanded toggle item only records the request; the dot appears when the strip
		// collapses. Other items show the dot, recording the flag only if it was not already
		// showing.
		if (m_Data.Type == (int)EMenumType.Type_Invalid && m_IsOpen)
		{
			m_bShouSuoRedPoint = true;
			return;
		}

		if (!m_RedPoint.activeSelf)
		{
			m_bShouSuoRedPoint = true;
			m_RedPoint.SetActive(true);
		}
	}

	/*
	 * 设置红点关闭
	 */
	public void SetRedPointFalse()
	{
		m_bShouSuoRedPoint = false;
		if (m_RedPoint.activeSelf)
		{
			m_RedPoint.SetActive(false);
		}
	}

	/// <summary>
	/// Every item receives the broadcast, but only a Type -1 item reacts. It shows its red point if
	/// one was requested while expanded.
	/// </summary>
	public void OnCloseMenu()
	{
		if (m_Data.Type != (int)EMenumType.Type_Invalid)
			return;
		m_IsOpen = false;
		if (m_bShouSuoRedPoint)
		{
			if (!m_RedPoint.activeSelf)
			{
				m_RedPoint.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Mirrors OnCloseMenu: the toggle item hides its requested red point while the strip is
	/// expanded.
	/// </summary>
	private void OnOpenMenu()
	{
		if (m_Data.Type != (int)EMenumType.Type_Invalid)
			return;
		m_IsOpen = true;
		if (m_bShouSuoRedPoint)
		{
			if (m_RedPoint.activeSelf)
			{
				m_RedPoint.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Runs the click steps in this order. First the dot report, then the early exits: a tip for
	/// TempMainPanel inside ShenYu, and a silent return for XianYuLimitID rows in the other world.
	/// TempMainPanel and MonopolyGame open fixed panels and return before the flag clearing at the
	/// end. The offline-reward row clears its flag and dot, then continues.
	/// </summary>
	public void ItemBtnOnClick(GameObject go)
	{
		if (m_Data != null && m_Data.DotId > 0)
		{
			DotUtil.Inst.Dot(m_Data.DotId);
		}

		if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId) &&
			m_Data.ID == (int)EM_FunctionID.EM_TempMainPanel)
		{
			//处于神域
			MessageTipManager.ShowTips(99244);
			return;
		}

		if (XianYuLimitID.Contains(m_Data.ID) && Utils.IsInOtherWorld())
		{
			//处于仙狱
			return;
		}

		if (m_Data == null)
		{
			return;
		}

		if (m_Data.ID == (int)EM_FunctionID.EM_TempMainPanel)
		{
			UIManager.ShowUI(UIInfo.UICampTempMainPanel);
			return;
		}

		if (m_Data.ID == (int)EM_FunctionID.MonopolyGame)
		{
			UIManager.ShowUI(UIInfo.UIMonopolyGamePanel);
			return;
		}

		if (m_Data.ID == (int)EM_FunctionID.EM_OffLineReward)
		{
			GameManager.gameManager.PlayerDataPool.IsOfflineRewardRedPoint = false;
			SetRedPointFalse();
		}
		switch (m_Data.Type)
		{
			case (int)EMenumType.Type_Invalid:
				if (m_IsOpen)
				{
					// Rotates the first grandchild 180 degrees while collapsed and back to 0 when
					// expanded. The fired event also reaches this item's own
					// OnCloseMenu/OnOpenMenu, which repeat the same red-point step.
					transform.GetChild(0).GetChild(0).eulerAngles = new Vector3(0, 0, 180);
					m_IsOpen = false;
					CEventManager.Instance.FireEvent(EEventType.Event_OnMenuClose);
					if (m_bShouSuoRedPoint)
					{
						if (!m_RedPoint.activeSelf)
						{
							m_RedPoint.SetActive(true);
						}
					}
				}
				else
				{
					transform.GetChild(0).GetChild(0).eulerAngles = new Vector3(0, 0, 0);
					m_IsOpen = true;
					CEventManager.Instance.FireEvent(EEventType.Event_OnMenuOpen);
					if (m_bShouSuoRedPoint)
					{
						if (m_RedPoint.activeSelf)
						{
							m_RedPoint.SetActive(false);
						}
					}
				}

				break;

			case (int)EMenumType.Type_ShowUI:
				// ParamList[0] of -1 means there is no panel to open. These IDs call external
				// features or fire an event, and every -1 row returns, skipping the flag clearing
				// after the switch.
				if (-1 == m_Data.ParamList[0])
				{
					if (m_Data.ID == (int)EM_FunctionID.EM_RenRenBBS)
					{
						ChanConnector.YSDKPerformFeature("bbs");
					}
					else if (m_Data.ID == (int)EM_FunctionID.EM_OppoBBS)
					{
						//打开OPPO论坛				
						ChanConnector.LaunchOppoForum();
					}
					else if (m_Data.ID == (int)EM_FunctionID.Button_CommunityActivity)
					{
						CEventManager.Instance.FireEvent(EEventType.Event_CommunityActivity);
					}
					return;
				}
				else
				{
					if (m_Data.ParamList[0] == (int)UIInfo.UItbNewGiftsPanel)
					{
						// MoveTipPos casts param[0] to Vector3, so this call must supply a Vector3
						// as its extra argument.
						UIManager.ShowUI(m_Data.ParamList[0], MoveTipPos, Vector3.zero);
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UIShenQiRenZhuPanel)
					{
						UIManager.ShowUI(m_Data.ParamList[0]);
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UIShenQiRenZhuCuiLongYuAndBuTianStep)
					{
						// Adds the localPositions of the button and its six ancestors (named in
						// the inline notes) to get its position in Content's space. This sum
						// ignores any scale or rotation on those ancestors.
						UIManager.ShowUI(m_Data.ParamList[0], MoveTipPos, go.transform.localPosition + go.transform.parent.localPosition/*MenuList*/
																			 + go.transform.parent.parent.localPosition                 /*BottomRight*/
																			 + go.transform.parent.parent.parent.localPosition          /*DownMenuBar*/
																			 + go.transform.parent.parent.parent.parent.localPosition  /*DownMenu*/
																			 + go.transform.parent.parent.parent.parent.parent.localPosition            /*MainPanel2*/
																			 + go.transform.parent.parent.parent.parent.parent.parent.localPosition/*Content*/);
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UItbSevenOperatPanel)
					{
						UIManager.ShowUI(m_Data.ParamList[0], (____, param) =>
						{
							CEventManager.Instance.FireEvent(EEventType.Event_InitActivityItemList, 1);
						});
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UItbRechargeActivityPanel)
					{
						// RMBTab opens its own UIInfo. Otherwise the first-recharge panel opens
						// with cached info 1 if nothing has been recharged, or 2 if
						// EMF_OpenFirstPunch_2 is not set. Only after both stages does the
						// configured panel open.
						if (m_Data.ID == (int)EM_FunctionID.RMBTab) {
							UIManager.ShowUI(m_Data.UIInfo);
						} else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) == 0)
						{
							UIManager.ShowUI(UIInfo.UItbFirstRecharge, (_, param) =>
							{
								UIManager.AddCacheUIInfo(1);
								CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
							});
						}
						else if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_OpenFirstPunch_2))
						{
							UIManager.ShowUI(UIInfo.UItbFirstRecharge, (_, param) =>
							{
								UIManager.AddCacheUIInfo(2);
								CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
							});
						}
						else
						{
							UIManager.ShowUI(m_Data.ParamList[0]);
						}
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UIStrikePanel)
					{
						UIManager.ShowUI(UIInfo.UIStrikePanel, (_, param) =>
						{
							UIManager.AddCacheUIInfo(UIInfo.UIZhanQian3_Strong);
							CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
						});
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UIWelcomTongTianTa)
					{
						ShowTongTianTa();
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UIWelfarePetPanel)
					{
						UIManager.ShowUI(UIInfo.UIWelfarePetPanel);
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UIZhiLiRecommend)
					{
						if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EM_FunctionID.EM_GongFa))
						{
							UIManager.ShowUI(UIInfo.UIZhiLiRecommend);
						}
						else
						{
							UIManager.ShowUI(UIInfo.UIZhiLi);
						}
					}
					else if (m_Data.ParamList[0] == (int)UIInfo.UIWXCode)
					{
						if (!Utils.IsInOtherWorld())
						{
							UIManager.ShowUI(UIInfo.UIWXCode);
						}
					}
					else
					{
						// Sets UIOfflineReward.showInfo before opening whichever panel
						// ParamList[0] names.
						UIOfflineReward.showInfo = true;
						UIManager.ShowUI(m_Data.ParamList[0]);
					}
				}
				break;
			// Tip 12021 if the scene row or the PvP activity row is missing, and tip 12020 if the
			// scene cannot transmit. Near the NPC it opens sign-up, except in ProphetHome.
			// Otherwise it asks whether to auto-path there.
			case (int)EMenumType.Type_Pvp:
				var curScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
				if (curScene == null)
				{
					MessageTipManager.ShowTips(12021);
					return;
				}
				else
				{
					if (curScene.CanTransmit)
					{
						var pvpActData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(PvPContestData.PVP_ACTIVITY_BASE_ID);
						if (pvpActData == null)
						{
							MessageTipManager.ShowTips(12021);
							return;
						}
						else
						{
							if (IsNearByPvpNpc(pvpActData.TargetNpcSceneID, pvpActData.TargetNpcPosX, pvpActData.TargetNpcPosZ))
							{
								if (GameManager.gameManager.RunningScene != (int)EScene.ProphetHome)
								{
									UIManager.ShowUI(UIInfo.UIBloodBattleSignUpPanel);
								}
							}
							else
							{
								var strFindNpc = StrDictionary.GetClientDictionaryString(12022);
								MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(12023), strFindNpc, ConfirmAutoPathToPvPNpc, null);
							}
						}

					}
					else
					{
						MessageTipManager.ShowTips(12020);
					}
				}

				break;
			case (int)EMenumType.Type_ZhuQue:
				UIManager.ShowUI(UIInfo.UIPVPMainPanel);
				break;
			case (int)EMenumType.Type_Up:
				// Places the dice popup left of the button in UIRoot space. A width of 80 and
				// height of 80 shift it 136 left and 40 up. With no entries it only asks the
				// top-right menu to refresh.
				if (GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList.Count > 0)
				{
					var lastPosition = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
					lastPosition.x -= transform.GetComponent<UIWidget>().width * 1.7f;
					lastPosition.y += transform.GetComponent<UIWidget>().height / 2;
					GameManager.gameManager.PlayerDataPool.ChatUrlPosition = lastPosition;
					UIManager.ShowUI(UIInfo.UIBigDice);
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
				}

				break;
			case (int)EMenumType.Type_WeiTianLu:
				ShowTongTianTa();
				break;
		}
		// These ID steps run after the switch for every click that did not return earlier. They
		// set the one-shot opened flags and re-run the effect checks with false so the effects
		// turn off.
		if (m_Data.ID == (int)EM_FunctionID.EM_TuiJianPlayS)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.ID_TaoTaiMenu);
		}

		if (m_Data.ID == (int)EM_FunctionID.EM_FuLi)
		{
			GameManager.gameManager.PlayerDataPool.IsOpenFuLi = true;
			SetQiPao_FuLi();
		}
		if (m_Data.ID == (int)EM_FunctionID.EM_RecharGel)
		{
			GameManager.gameManager.PlayerDataPool.IsOpenRecharge2 = true;
			ControlEffect_FirstRecharge2(false);
		}
		if (m_Data.ID == (int)EM_FunctionID.EM_FirstRecharge)
		{
			GameManager.gameManager.PlayerDataPool.IsOpenRecharge = true;
			ControlEffect_FirstRecharge(false);
		}

		if (m_Data.ID == KaiFuMenuId)
		{
			GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang = true;
			ControlEffect_KaiFuPaiHang(false);
		}

		if (m_Data.ID == (int)EM_FunctionID.EM_WelfarePet)
		{
			SetQiPao(false);
		}

		if (m_Data.ID == (int)EM_FunctionID.EM_ZhanJiaCS)
		{
			GameManager.gameManager.PlayerDataPool.IsOpenZhanJia = true;
			ControlEffect_ZhanJia(false);
		}
		
		if ((int)EM_FunctionID.EM_NewFirstRecharge == m_Data.ID)
		{
			GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew = true;
			ControlEffect_FirstRechargeNew(false);
		}else if ((int)EM_FunctionID.BossGaobaoButton == m_Data.ID)
		{
			ControlEffect_BossGaoBao(false);
		}else if ((int)EM_FunctionID.RMBTab == m_Data.ID)
        {
			ControlEffect_RMBRecharge(false);
		}

		// Asks the server to cancel the new icon only when the row is not gift type and its
		// function flag is on, which matches the fallback path in InitItem. A missing function row
		// returns.
		if (m_Data.FunctionBaseID != -1)
		{
			//取消活动的子功能开启图标闪烁
			Tab_FunctionBase tabData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FunctionBaseID);
			if(tabData ==null)
				return;
			bool isHaveGIftType = false;
			Tab_UIInfo uiTab = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_Data.UIInfo);
			if (uiTab != null)
			{
				for (int j = 0; j < uiTab.DimondTabFunctionIdList.Count; j++)
				{
					if (uiTab.DimondTabFunctionIdList[j] != -1)
					{
						isHaveGIftType = true;
						break;
					}
				}
			}

			if (!isHaveGIftType && tabData.MFId >= (int)EMissionFlagId.EMF_BeginFlag
								&& tabData.MFId <= (int)EMissionFlagId.EMF_EndFlag
								&& tabData.IsShowNewIcon
								&& GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(
									(EMissionFlagId)tabData.MFId))
			{
				CG_CancelNewIcon_Ask msg = new CG_CancelNewIcon_Ask();
				msg.MFId = tabData.MFId;
				NetworkSystem.Instance.SendMessage(msg);
				if (m_NewIcon.activeSelf)
				{
					m_NewIcon.SetActive(false);
				}
			}
		}
	}

	private void ShowTongTianTa()
	{

		// Inside a copy scene whose CopySceneType is 1 it shows tip 8603 instead of the tower
		// panel; any other scene opens it.
		if (GameManager.gameManager.CheckIsSceneCopyMap())
		{
			if (DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId).CopySceneType == 1)
			{
				MessageTipManager.ShowTips(8603);
			}
			else
			{
				UIManager.ShowUI(UIInfo.UIWelcomTongTianTa, OnShowTowerPanel);
			}
		}
		else
		{
			UIManager.ShowUI(UIInfo.UIWelcomTongTianTa, OnShowTowerPanel);
		}
	}
	/// <summary>
	/// Fires the first-tower event only while the tower guide is active; bSuccess is not checked.
	/// </summary>
	private void OnShowTowerPanel(bool bSuccess, object[] param)
	{
		if (GameManager.gameManager.PlayerDataPool.IsOnTowerGuide)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_FirstFunOpenTower);
		}
	}
	private void MoveTipPos(bool bSuccess, object[] param)
	{
		CEventManager.Instance.FireEvent(EEventType.Event_FuLiPos, (Vector3)param[0]);

	}

	/// <summary>
	/// Returns false in a different scene. The target uses the player's own y, so only horizontal
	/// distance under 30 counts.
	/// </summary>
	private bool IsNearByPvpNpc(Int32 sceneId, Single x, Single z)
	{
		if (sceneId != GameManager.gameManager.RunningScene)
		{
			return false;
		}
		var player = ObjManager.GetInstance().MainPlayer;
		return Vector3.Distance(player.Position, new Vector3(x, player.Position.y, z)) < 30;
	}

	/// <summary>
	/// 弹出寻路确认框
	/// </summary>
	private void ConfirmAutoPathToPvPNpc()
	{
		var pvpActData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(PvPContestData.PVP_ACTIVITY_BASE_ID);
		// Paths to the PvP NPC's scene and position read from the activity table; ChangeSenceType
		// is set to 2 before BuildPath.
		var point = new AutoSearchPoint(pvpActData.TargetNpcSceneID, pvpActData.TargetNpcPosX, pvpActData.TargetNpcPosZ, -1);
		point.ChangeSenceType = 2;
		GameManager.gameManager.AutoSearch.BuildPath(point);
	}



	/// <summary>
	/// Walks the ShenQiRenZhu classes in list order and stops before a class whose predecessor's
	/// reward is not yet activated. Type IDs are read until the first -1. For type ID 203 it checks
	/// bit 3 of mission data EMD_ShenQiRenZhuStep1_Slot2 + 1. Each type not yet collected
	/// overwrites isred with its condition result. A class with all types collected sets true.
	/// </summary>
	public bool IsShenQiRenZhuRed()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EM_FunctionID.EM_ShenQiRenZhu))
		{
			return false;
		}
		var shenQiRenzhuList = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;
		var ShenQiRenZhuClass = (Tab_ShenQiRenZhuClass) null;
		var isred = false;
		for (var i = 0; i < shenQiRenzhuList.Count; i++)
		{
			var lastShenQiRenZhuClass = ShenQiRenZhuClass;
			if (lastShenQiRenZhuClass != null)
			{
				if (!GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(
					lastShenQiRenZhuClass.RewardId))
				{
					break;
				}
			}

			ShenQiRenZhuClass = shenQiRenzhuList[i];
			if (ShenQiRenZhuClass != null)
			{
				int iallcount = 0;
				int igetcount = 0;
				for (var j = 0; j < ShenQiRenZhuClass.TypeIdList.Count; j++)
				{
					if (ShenQiRenZhuClass.TypeIdList[j] == -1)
					{
						break;
					}

					var type = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(ShenQiRenZhuClass.TypeIdList[j]);
					if (type != null)
					{
						iallcount++;
						// For an activated reward nothing is counted as collected, so such a class
						// only sets isred when it has no valid types.
						if (!GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(
							ShenQiRenZhuClass.RewardId))
						{
							if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
								EMissionDataId.EMD_ShenQiRenZhuStep1_Slot2 + (type.ID / 100) - 1), type.ID % 10))
								igetcount++;
							else
							{
								isred = ArtifactData.CheckArtifactConditionOK(
									type.GoalType, type.GoalNum, type.Param);
							}
						}

					}
				}

				if (iallcount == igetcount)
				{
					isred = true;
				}
			}
		}
		return isred;

	}

	/// <summary>
	/// First requires at least one activity row of type 1 whose OpenLevel is at or below the player
	/// level. Gift rows of type 1 are then taken in table order. Index j is both the bit in
	/// EMD_GradeReward and the key for GetLvlGiftLimit.
	/// </summary>
	public bool IsLevelUpGift()
    {
		bool res = false;
		int ActivityType = 1;
		var giftList = DataInstance<Tab_OperationActivityList>.Instance.ListData;
		var level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
		bool tipShow = false;
		for (int i = 0; i < giftList.Count; i++)
		{
			var tGift = giftList[i];
			if (level >= tGift.OpenLevel && tGift.GiftType == ActivityType)
			{
				tipShow = true;
				break;
			}
		}
		if (tipShow == true)
		{
			var reward = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GradeReward);
			var langinGiftList = MyListPool<Tab_OperationActivityGift>.Get();
			var GiftList = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
			for (int i = 0; i < GiftList.Count; i++)
			{
				var tGift = GiftList[i];
				if (ActivityType == tGift.Type)
				{
					langinGiftList.Add(tGift);
				}
			}
			for (int j = 0; j < langinGiftList.Count; j++)
			{
				// For example, level 45, gift Params 10/30/50 and reward bits 001: j=0 is claimed,
				// and j=1 is unclaimed with 45 >= 30, so the result is true if NumLimit is -1 or
				// the count is below it.
				if (level >= langinGiftList[j].Param && !BitOperator.GetBitFlag(reward, j))
				{
					if (langinGiftList[j].NumLimit == -1 ||
						GameManager.gameManager.PlayerDataPool.GetLvlGiftLimit(j) < langinGiftList[j].NumLimit)
					{
						res = true;
						break;
					}
				}
			}
			// Returns the pooled list on both the found and the not-found path, since the loop
			// only breaks.
			MyListPool<Tab_OperationActivityGift>.Recycle(langinGiftList);
		}
		return res;
	}

	/// <summary>
	/// 播放首次开启动画
	/// </summary>
	public void PlayFirstShowTween()
	{
		// Moves the effect icon and menu icon under the FirstOpenIcon tween so they scale with it.
		// The name and open-tween root stay hidden until FirstOpenTweenOver restores them.
		m_EffectIconTr.parent = m_FirstOpenTwennScale.transform;
		m_MenuIcon.transform.parent = m_FirstOpenTwennScale.transform;

		m_FirstOpenTwennScale.ResetToBeginning();
		m_FirstOpenTwennScale.PlayForward();
		m_FirstOpenTwennScale.SetOnFinished(FirstOpenTweenOver);
		m_OpenTweenScale.gameObject.SetActive(false);//关闭显示开启动效
		m_NameLabel.gameObject.SetActive(false);//关闭显示动效名字
		// Cycling the icon's active state makes the NGUI widget run disable and enable again under
		// its new parent.
		m_MenuIcon.gameObject.SetActive(false); //关闭图标
		m_MenuIcon.gameObject.SetActive(true); //开启图标
		EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_GNKQ_01", gameObject, 0, "WS_UI_GNKQ_01", uiLayer: 3000);//添加特效
	}

	/// <summary>
	/// 动画播放完成开启设置图标
	/// </summary>
	private void FirstOpenTweenOver()
	{
		// Undoes PlayFirstShowTween: shows the name and the open-tween root again, and moves the
		// effect icon and menu icon back under openTween. The icon's active state is cycled again
		// for its new parent.
		m_NameLabel.gameObject.SetActive(true);//显示名字
		m_OpenTweenScale.gameObject.SetActive(true);//开启显示动效
		m_EffectIconTr.parent = m_OpenTweenScale.transform;
		m_MenuIcon.transform.parent = m_OpenTweenScale.transform;
		m_MenuIcon.gameObject.SetActive(false); //关闭图标
		m_MenuIcon.gameObject.SetActive(true); //.开启图标
	}
}
