/*
 * Drives a free-view photo panel. Awake binds widgets and handlers from the attribute list by
 * index, forces 3D camera mode and puts the UI into its pre-photo state; a per-frame timer then
 * calls Update, which eases the zoom slider toward the camera's desired distance and closes
 * pop-ups on taps that hit no UI. The effect panel fills a reused grid with the IDs of one effect
 * type, and a picked ID becomes color grading, an overlay texture or a character effect, cached
 * per type in PhotoEffectManager. A shot runs TakePhotoBtnClick, the snapshot event,
 * SnapShotFinished and then SnapShotEffectPlayFinished. ClearTakePhotoState undoes the session
 * once, whether it is reached from the close button or from OnDestroy.
 */
using Games.GlobeDefine;
using Games.FakeObject;
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

/// <summary>
///截取屏幕
///自由视点相机
/// </summary>
public class FreeViewCameraLogic : ComponentBase
{
	/// <summary>
	/// Every widget reference below is overwritten in SetAttributes from fixed slots of the
	/// attribute list, so values set in the inspector do not survive Awake.
	/// </summary>
	public GameObject m_prePhotoPanel;
	public GameObject m_phoneResultPanel;
	public GameObject m_phoneResultPanelScale;
	public GameObject m_PhotoEffectMainItem;
	public GameObject m_PhotoEffectItem;
	public UIScrollView m_effectScrollView;
	public UIGrid m_BaseEffectGrid;
	public Transform m_BaseEffectGridTr;

	public GameObject m_effectPanel;
	public GameObject m_showFilterPanel;
	public GameObject m_effectBg;
	public GameObject m_showFilterBg;
	public UIToggle m_showSelfToggleBtn;
	public UIToggle m_showOtherPlayerToggleBtn;
	public UIToggle m_showNpcToggleBtn;
	public UIToggle m_showNameBoardBtn;
	public UIToggle m_showPetBtn;
	public UIToggle m_showShouHuBtn;
	public UISprite m_returnBtn;
	public GameObject m_snapShotEffect;
	public GameObject m_myInfoPanel;
	public UILabel m_myLevelLabel;
	public UILabel m_myNameLabel;
	public UILabel m_myServerLabel;
	public UITexture m_snapShotTexture;
	public TweenAlpha m_snapShotTweenAlpha;
	public TweenPosition m_photoTweenPosition;
	public TweenScale m_photoTweenScale;
	public TweenRotation m_photoTweenRotation;
	public UISlider m_slider;

	public GameObject m_sharePanel;
	public GameObject m_shareBtn;
	public GameObject m_effectBtnSelected;
	public GameObject m_showFilterBtnSelected;
	public GameObject m_LvJingBtnSelected;
	public GameObject m_LvJingBtn;
	public GameObject effectBtn;

	public UISprite m_backgroundSprite;
	public GameObject m_resultBottomContainer;
	public UISprite m_frameSprite;

	public GameObject itemRoot01;
	public UIGrid m_MainEffectGrid;
	public UITexture TextureEffect;
	public GameObject m_TopObj;
	public GameObject m_RightObj;
	public GameObject m_LeftObj;
	public GameObject m_BottomObj;
    public GameObject m_thumb;

	private TweenPosition m_TopTween;
	private TweenPosition m_RightTween;
	private TweenPosition m_LeftTween;
	private TweenPosition m_BottomTween;
	/// <summary>
	/// The desired camera distance last seen by CheckSliderValue. Any change in it restarts the
	/// slider animation; the -1 start value differs from any distance read later.
	/// </summary>
	private float m_fCacheDetaDis = -1f;
	private GameObject m_LeftPos;
	private GameObject m_RightPos;

	/// <summary>
	/// The slider value this code last wrote or handled. OnSliderValueChange compares against it
	/// and converts only the difference into camera movement.
	/// </summary>
	private float m_lastSliderValue;
	/// <summary>
	/// Camera distance captured in PrePhotoInit; the close button writes it back as the desired
	/// distance.
	/// </summary>
	private float m_savedCameraDistance;
	private bool m_bInitedEffectGrid;
	/// <summary>
	/// The PNG bytes from the last snapshot. Saving and sharing read them, and ClearTakePhotoState
	/// nulls them.
	/// </summary>
	private byte[] m_snapShotPngBytes;
	private byte[] m_snapShotRawBytes;
	/// <summary>
	/// Target slider position (0..1) computed from the desired camera distance; CheckSliderValue
	/// springs the slider toward it.
	/// </summary>
	private float detaValue = -1f;

	/// <summary>
	/// False until the first slider change has been handled, so that first change plays no drag
	/// sound.
	/// </summary>
	private bool m_CanDrag = false;
	private bool m_isTakePhoto = false;
	public bool IsTakePhoto
	{
		get { return m_isTakePhoto; }
		set { m_isTakePhoto = value; }
	}
	/// <summary>
	/// Snapshot texture height taken in PrePhotoInit, before any shot resizes it; SnapShotFinished
	/// lays the result panel out relative to this baseline.
	/// </summary>
	private int m_orgTextHeight = 0;
	private UIButton curButton;
	private PhotoEffectItem curEffectItem;
	/// <summary>
	/// 3D camera mode as it was before Awake forced it on; BtnOnClick restores it.
	/// </summary>
	private bool m_Cached3D;
	private void ChangeToPrePhotoState()
	{
		m_prePhotoPanel.SetActive(true);
		m_phoneResultPanel.SetActive(false);
	}

	//取消按钮事件
	public void BtnOnClick()
	{
		// Clears the session first, then closes the UI and restores the camera. In fitting mode
		// only the clearing happens and the panel stays open.
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		ClearTakePhotoState();
		if (!Singleton<FittingManager>.Instance.IsFitting)
		{
			UIManager.CloseUI(UIInfo.FreeViewCameraPanelNew, true);
			CameraLogic.Instance.m_fDesiredDistance = m_savedCameraDistance;
			CameraLogic.Is3DMode = m_Cached3D;
		}
    }

	/// <summary>
	/// SetAttributes must run first because PrePhotoInit and later calls use the fields it fills.
	/// 3D mode is cached before it is forced on. OnEnable is called by hand here to register the
	/// snapshot-effect handler, and the frame timer is what drives Update.
	/// </summary>
	public override void Awake()
	{
		SetAttributes();
		m_Cached3D = CameraLogic.Is3DMode;
		CameraLogic.Is3DMode = true;
		Singleton<PhotoEffectManager>.Instance.Init();
		PrePhotoInit();
		UIManager.Instance().ShowNoLimitUI(false);
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_PlaySnapShotEffect, PlaySnapShotEffect);
    }

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_PlaySnapShotEffect, PlaySnapShotEffect);
	}

	/// <summary>
	/// Each widget comes from a fixed index in the attribute list, so reordering the prefab's list
	/// changes which object each field or handler binds to.
	/// </summary>
	private void SetAttributes()
	{
		AttributeList attrList = this.GetAttrList();
		m_prePhotoPanel = attrList.m_lstGameObj[0];
		m_phoneResultPanel = attrList.m_lstGameObj[1];
		m_phoneResultPanelScale = attrList.m_lstGameObj[2];
		m_PhotoEffectMainItem = attrList.m_lstGameObj[3];
		m_PhotoEffectItem = attrList.m_lstGameObj[4];
		m_effectScrollView = attrList.m_lstGameObj[5].GetComponent<UIScrollView>();
		m_BaseEffectGrid = attrList.m_lstGameObj[6].GetComponent<UIGrid>();
		m_BaseEffectGridTr = m_BaseEffectGrid.transform;
		m_effectBg = attrList.m_lstGameObj[7];
		m_showFilterBg = attrList.m_lstGameObj[8];
		m_effectPanel = attrList.m_lstGameObj[9];
		m_showFilterPanel = attrList.m_lstGameObj[11];
		m_showSelfToggleBtn = attrList.m_lstGameObj[12].GetComponent<UIToggle>();
		m_showOtherPlayerToggleBtn = attrList.m_lstGameObj[13].GetComponent<UIToggle>();
		m_showNpcToggleBtn = attrList.m_lstGameObj[14].GetComponent<UIToggle>();
		m_showNameBoardBtn = attrList.m_lstGameObj[15].GetComponent<UIToggle>();
		m_showPetBtn = attrList.m_lstGameObj[16].GetComponent<UIToggle>();
		m_showShouHuBtn = attrList.m_lstGameObj[17].GetComponent<UIToggle>();
		m_returnBtn = attrList.m_lstGameObj[18].GetComponent<UISprite>();
		m_snapShotEffect = attrList.m_lstGameObj[19];
		m_myInfoPanel = attrList.m_lstGameObj[20];
		m_myLevelLabel = attrList.m_lstGameObj[21].GetComponent<UILabel>();
		m_myNameLabel = attrList.m_lstGameObj[22].GetComponent<UILabel>();
		m_myServerLabel = attrList.m_lstGameObj[23].GetComponent<UILabel>();
		m_snapShotTexture = attrList.m_lstGameObj[24].GetComponent<UITexture>();
		m_snapShotTweenAlpha = attrList.m_lstGameObj[25].GetComponent<TweenAlpha>();
		m_photoTweenPosition = attrList.m_lstGameObj[26].GetComponent<TweenPosition>();
		m_photoTweenScale = attrList.m_lstGameObj[27].GetComponent<TweenScale>();
		m_photoTweenRotation = attrList.m_lstGameObj[28].GetComponent<TweenRotation>();
		m_slider = attrList.m_lstGameObj[29].GetComponent<UISlider>();

		m_sharePanel = attrList.m_lstGameObj[30];
		m_shareBtn = attrList.m_lstGameObj[31];
		m_effectBtnSelected = attrList.m_lstGameObj[32];
		m_showFilterBtnSelected = attrList.m_lstGameObj[33];
		m_backgroundSprite = attrList.m_lstGameObj[34].GetComponent<UISprite>();
		m_resultBottomContainer = attrList.m_lstGameObj[35];
		m_frameSprite = attrList.m_lstGameObj[36].GetComponent<UISprite>();
		effectBtn = attrList.m_lstGameObj[37];
		m_LvJingBtnSelected = attrList.m_lstGameObj[38];
		GameObject TexiaoButton = attrList.m_lstGameObj[39];
		m_LeftPos = attrList.m_lstGameObj[59];
		m_RightPos = attrList.m_lstGameObj[60];

		// In fitting mode the filter button is hidden and the effect button takes over its
		// position.
		if (Singleton<FittingManager>.Instance.IsFitting)
		{
			TexiaoButton.SetActive(false);
			effectBtn.transform.localPosition = TexiaoButton.transform.localPosition;
		}

		// The effect button and the LvJing button share one handler, which tells them apart by the
		// GameObject it receives.
		UIEventListener.Get(effectBtn).onClick = SpecialEffectBtnOnClick;

		m_LvJingBtn = attrList.m_lstGameObj[57];
		UIEventListener.Get(m_LvJingBtn).onClick = SpecialEffectBtnOnClick;


		TexiaoButton.GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowFilterBtnOnClick));
		attrList.m_lstGameObj[40].GetComponent<UIButton>().onClick.Add(new EventDelegate(TakePhotoBtnClick));
		// Two different buttons both lead back to the pre-photo state.
		attrList.m_lstGameObj[41].GetComponent<UIButton>().onClick.Add(new EventDelegate(RePhotoBtnOnClick));
		attrList.m_lstGameObj[42].GetComponent<UIButton>().onClick.Add(new EventDelegate(RePhotoBtnOnClick));
		attrList.m_lstGameObj[43].GetComponent<UIButton>().onClick.Add(new EventDelegate(SavePhotoBtnOnClick));
		attrList.m_lstGameObj[44].GetComponent<UIButton>().onClick.Add(new EventDelegate(PopPanelMaskOnClick));
		attrList.m_lstGameObj[46].GetComponent<UIButton>().onClick.Add(new EventDelegate(PopPanelMaskOnClick));
		#region 朋友分享圈
		attrList.m_lstGameObj[47].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShareToWeiXinFriends));
		attrList.m_lstGameObj[48].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShareToWeiXinMoments));
		#endregion
		m_returnBtn.gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(BtnOnClick));
		m_shareBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(ShareBtnOnClick));
		m_slider.onChange.Add(new EventDelegate(OnSliderValueChange));
		m_showSelfToggleBtn.onChange.Add(new EventDelegate(OnShowSelfBtnValueChange));
		m_showOtherPlayerToggleBtn.onChange.Add(new EventDelegate(OnShowOtherPlayerBtnValueChange));
		m_showNpcToggleBtn.onChange.Add(new EventDelegate(OnShowNpcBtnValueChange));
		m_showNameBoardBtn.onChange.Add(new EventDelegate(OnShowNameBoardBtnValueChange));
		m_showPetBtn.onChange.Add(new EventDelegate(OnShowPetBtnValueChange));
		m_showShouHuBtn.onChange.Add(new EventDelegate(OnShowShouHuBtnValueChange));

		m_MainEffectGrid = attrList.m_lstGameObj[49].GetComponent<UIGrid>();
		TextureEffect = attrList.m_lstGameObj[50].GetComponent<UITexture>();

		attrList.m_lstGameObj[51].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnAddBtnOnClick));
		attrList.m_lstGameObj[52].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSubBtnOnClick));

		m_TopObj = attrList.m_lstGameObj[53];
		m_RightObj = attrList.m_lstGameObj[54];
		m_LeftObj = attrList.m_lstGameObj[55];
		m_BottomObj = attrList.m_lstGameObj[56];

		if (null == itemRoot01)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseSharePanel));
	}

	/// <summary>
	/// Clicking the tab that is already open while the panel is showing closes the panel and clears
	/// every selection marker. Any other click opens the effect panel, switches to the tab named by
	/// go and marks the matching button. The grid setup guarded by m_bInitedEffectGrid runs once
	/// per session, and ClearTakePhotoState resets that flag.
	/// </summary>
	public void SpecialEffectBtnOnClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (m_effectPanel.activeSelf && go.GetComponent<UIButton>() == curButton)
		{
			m_effectPanel.SetActive(false);
            m_effectBg.SetActive(false);
            m_effectBtnSelected.SetActive(false);
            m_LvJingBtnSelected.SetActive(false);
		}
		else
		{
			SetPanelState(true, false);
			EffectMainTabOnClick(go);
			m_showFilterBtnSelected.SetActive(false);
			if (go == m_LvJingBtn)
				m_LvJingBtnSelected.SetActive(true);
			else if (go == effectBtn)
				m_effectBtnSelected.SetActive(true);
			if (!m_bInitedEffectGrid)
			{
				m_bInitedEffectGrid = true;
				FillEffectScrollView();
			}
		}
		
	}
	//更新方法
	public override void Update()
	{
		CheckSliderValue();
		CheckToClose();
	}

	/// <summary>
	/// For example, with MIN_DISTANCE 2, MAX_DISTANCE 10 and a desired distance of 6, the target is
	/// (6-2)/(10-2) = 0.5. Each frame the slider springs toward that target, and it snaps to it
	/// once within 0.01, which also stops the animation.
	/// </summary>
	private void CheckSliderValue()
	{
		float sliderValue = CameraLogic.Instance.m_fDesiredDistance;
		if (m_fCacheDetaDis != sliderValue)
		{
			m_fCacheDetaDis = sliderValue;
			// This local shadows the field of the same name. The lines after this block read the
			// field.
			float detaValue = (sliderValue - CameraLogic.Instance.MIN_DISTANCE) / (CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE);
			this.detaValue = Mathf.Clamp01(detaValue);
			bChangeDis = true;
		}
		if(bChangeDis)
		{
			float value = NGUIMath.SpringLerp(m_slider.value, detaValue, 10f, RealTime.deltaTime);
			if (Mathf.Abs(value - detaValue) < 0.01f)
			{
				value = detaValue;
				bChangeDis = false;
			}
			// m_lastSliderValue is set before the slider value. If the slider's change callback
			// runs from the assignment, it then sees no difference and does not feed the move back
			// into the camera.
			m_lastSliderValue = value;
			m_slider.value = value;
		}
	}

	private void FillEffectScrollView()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		InitEffectMainTab();
	}

	/// <summary>
	/// Runs only when no tab is current. It finds the grid child whose name is the integer value of
	/// LvJing_Type, resets that type's cached ID to invalid and opens that tab.
	/// </summary>
	private void InitEffectMainTab()
	{
		if (null == curButton)
		{
			GameObject firstTab = m_MainEffectGrid.transform.Find(((int)PhotoEffectType.LvJing_Type).ToString()).gameObject;
			Singleton<PhotoEffectManager>.Instance.SetCaheEffectID(PhotoEffectType.LvJing_Type, PhotoEffectManager.InvaildID);
			EffectMainTabOnClick(firstTab);
		}
	}

	/// <summary>
	/// The tab's GameObject name must parse as an integer PhotoEffectType. If it does not, the type
	/// stays Invalid_Type and CurEffectType keeps its old value. Clicking the current tab does
	/// nothing. Otherwise the grid shows the type's IDs sorted by SortId: existing children are
	/// reused, the grid grows from the item template when it has too few children, and surplus
	/// children are hidden. The item reporting BSelect becomes the current item.
	/// </summary>
	private void EffectMainTabOnClick(GameObject go)
	{
		PhotoEffectType effectType = PhotoEffectType.Invalid_Type;
		int index = -1;
		if (int.TryParse(go.name, out index))
		{
			effectType = (PhotoEffectType)index;
			CurEffectType = effectType;
		}
		UIButton btn = go.GetComponent<UIButton>();
		if (curButton == btn)
		{
			return ;
		}
		curButton = btn;

		List<int> canUsePhoto = new List<int>();
		canUsePhoto = Singleton<PhotoEffectManager>.Instance.GetEffectListId(effectType);
		canUsePhoto.Sort((int x, int y) =>
		{
			return PhotoEffectSortComparer(x, y);
		});

		// A cached ID of -1 means the type has no entry yet, so it is replaced with InvaildID
		// before the items read the cache.
		if (Singleton<PhotoEffectManager>.Instance.GetCaheEffectID(effectType) == -1)
		{
			Singleton<PhotoEffectManager>.Instance.SetCaheEffectID(effectType, PhotoEffectManager.InvaildID);
		}
		PhotoEffectItem curObj = null;
		curEffectItem = null;
		if (canUsePhoto.Count > m_BaseEffectGridTr.childCount)
		{
			int childCount = m_BaseEffectGridTr.childCount;
			for (int i = 0; i < childCount; i++)
			{
				var obj = m_BaseEffectGrid.GetChild(i).gameObject;
				obj.SetActive(true);
				curObj = this.CheckAndAddComp<PhotoEffectItem>(obj, true, null);
				curObj.Init(effectType, canUsePhoto[i]);
				if (curObj.BSelect)
				{
					curEffectItem = curObj;
				}
			}

			// Only children created here get the click listener and a drag component attached
			// directly.
			for (int i = childCount; i < canUsePhoto.Count; i++)
			{
				GameObject obj = NGUITools.AddChild(m_BaseEffectGrid.gameObject, m_PhotoEffectItem, false);
				curObj = this.CheckAndAddComp<PhotoEffectItem>(obj, true, null);
				UIEventListener.Get(curObj.gameObject).onClick = EffectBaseTabOnClick;
				curObj.Init(effectType, canUsePhoto[i]);
				obj.AddComponent<UIDragScrollView>().scrollView = m_effectScrollView;
                if (curObj.BSelect)
                {
                    curEffectItem = curObj;
                }

			}
		}
		else 
		{
			int itemCount = canUsePhoto.Count;
			for (int i = 0; i < itemCount; i++)
			{
				var obj = m_BaseEffectGrid.GetChild(i).gameObject;
				obj.SetActive(true);
				curObj = this.CheckAndAddComp<PhotoEffectItem>(obj, true, null);
				curObj.Init(effectType, canUsePhoto[i]);
                if (curObj.BSelect)
                {
                    curEffectItem = curObj;
                }
			}
			for (int i = itemCount; i < m_BaseEffectGridTr.childCount; i++)
			{
				var obj = m_BaseEffectGrid.GetChild(i).gameObject;
				obj.SetActive(false);
			}
		}

		// The clip width is the distance between the two marker objects, and the height is fixed
		// at 85.
		var right = m_RightPos.transform.localPosition.x;
		var left = m_LeftPos.transform.localPosition.x;

		var viewWidth = right - left;

		var panel = m_effectScrollView.GetComponent<UIPanel>();

		panel.baseClipRegion = new Vector4(0, 0, viewWidth, 85);

		var u = 0;
		for (int i = 0; i < m_BaseEffectGridTr.childCount; i++)
		{
			if (m_BaseEffectGridTr.GetChild(i).gameObject.activeSelf == true)
			{
				u = u + 1;
			}
		}

		// Each active item is counted as 140 units wide. For example, with a view 700 wide, 6
		// items need 840 and so get drag components and can scroll, while 4 items need only 560,
		// lose their drag components and stay fixed.
		if (u * 140 > viewWidth)
		{
			for (var i = 0; i < m_BaseEffectGridTr.childCount; i++)
			{
				var childObj = m_BaseEffectGridTr.GetChild(i);
				if ( childObj.gameObject.GetComponent<UIDragScrollView>() ==null )
				{
					NGUITools.GetAndAddComponent<UIDragScrollView>(childObj.gameObject).scrollView = m_effectScrollView;
                }
			}
        }
		else
		{
			for (var i = 0; i < m_BaseEffectGridTr.childCount; i++)
			{
				var childObj = m_BaseEffectGridTr.GetChild(i);
				if (childObj.gameObject.GetComponent<UIDragScrollView>() != null)
				{
					UnityEngine.Object.Destroy(childObj.gameObject.GetComponent<UIDragScrollView>());
				}
			}
		}
		// Clip offset, view position and grid layout are reset so that a new tab always starts
		// scrolled to its first item.
		panel.clipOffset = Vector2.zero;
		m_effectScrollView.transform.localPosition = Vector3.zero;
		m_BaseEffectGrid.Reposition();
		m_effectScrollView.ResetPosition();
	}

	/// <summary>
	/// A press on empty screen closes the pop-up panels and returns to the pre-photo state, which
	/// also drops the result view. A hit counts as UI when the object has a BoxCollider, is not
	/// named "Mask" and is not on layer 21. On touch devices any touch in the Moved, Ended or
	/// Stationary phase cancels the check, so only fresh taps qualify.
	/// </summary>
	private void CheckToClose()
	{

		if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
		{
			if (Input.GetMouseButtonDown(0))
			{
                 bool flag =true;
                 var pos=Input.mousePosition;
                foreach (var item in Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(pos)))
				{
                    if (item.collider.gameObject.GetComponent<BoxCollider>()!=null&&item.collider.gameObject.name!= "Mask"&& item.collider.gameObject.layer != 21)
					{
                        flag = false;
                        break;
                    }
                }
                if (flag)
				{
					PopPanelMaskOnClick();
                    RePhotoBtnOnClick();
				}
            }
			return;
		}
		else
		{
			if (Input.touchCount > 0)
			{
                bool flag = true;
				for (int i = 0; i < Input.touchCount; ++i)
				{
					var touch=Input.GetTouch(i);
					if (touch.phase == TouchPhase.Moved|| touch.phase == TouchPhase.Ended
						|| touch.phase == TouchPhase.Stationary)
					{
                        flag = false ;
						break;
                    }
					foreach (var item in Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position)))
					{
						if (item.collider.gameObject.GetComponent<BoxCollider>() != null && item.collider.gameObject.name != "Mask" && item.collider.gameObject.layer != 21)
						{
							flag = false;
							break;
						}
					}
					if (!flag)
						break;
				}
				if (flag)
				{
					PopPanelMaskOnClick();
					RePhotoBtnOnClick();
				}

            }
        }
			
	}

	/// <summary>
	/// Entries with a config row sort before those without. Among entries that have one, the lower
	/// SortId comes first and equal SortIds compare equal.
	/// </summary>
	private int PhotoEffectSortComparer(int x, int y)
	{
		var xLimitInfo = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(x);
		var yLimitInfo = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(y);
		if (null == xLimitInfo || null == yLimitInfo)
		{
			if (null != xLimitInfo)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
		if (xLimitInfo.SortId != yLimitInfo.SortId)
		{
			if (xLimitInfo.SortId <= yLimitInfo.SortId)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
		return 0;
	}

    /// <summary>
    /// The effect is refused with a tip when there is no visible model to apply it to. In fitting
    /// mode that means the fake object is hidden; otherwise it means the main player is invisible
    /// or in a team ship that cannot move. The tip for LvJing_Type differs from the tip for the
    /// other types.
    /// </summary>
    private void EffectBaseTabOnClick(GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (null == go )
			return ;

		if(Singleton<FittingManager>.Instance.IsFitting)
		{
			if(!Singleton<FittingManager>.Instance.Fakeobj.bShowFakeObj)
			{
				if (CurEffectType == PhotoEffectType.LvJing_Type)
				{
					MessageTipManager.ShowTips(15011);
					return ;
				}
				else
				{
					MessageTipManager.ShowTips(15007);
					return ;
				}
			}
		}
		else
		{
			if (!MainPlayer.IsVisibleChar() || MainPlayer.IsInTeamShipCanNotMove())
			{
				if (CurEffectType == PhotoEffectType.LvJing_Type)
				{
					MessageTipManager.ShowTips(15011);
					return ;
				}
				else
				{
					MessageTipManager.ShowTips(15007);
					return ;
				}
			}
		}
		
        // Picking the item that is already selected changes nothing. Otherwise the old item is
        // deselected and the new item's ID is applied according to its type.
        PhotoEffectItem curObj = this.CheckAndAddComp<PhotoEffectItem>(go, true, null);

		if (curEffectItem == curObj)
		{
			return ;
		}
		if (curEffectItem != null)
		{
			curEffectItem.SetSelect(false);
		}
		curEffectItem = curObj;
		curEffectItem.SetSelect(true);
        int ID=curObj.CurEffectId;
        switch (curObj.EffectType)
        {
            case PhotoEffectType.LvJing_Type:
                 ShowLvJingEffect(ID);
                break;
            case PhotoEffectType.BianKuang_Type:
                 ShowBianKuangEffect(ID);
                break;
            case PhotoEffectType.TeXiao_Type:
                 ShowTeXiaoEffect(ID);
                 break;
            case PhotoEffectType.WenZi_Type:
                 ShowWenZiEffect(ID);
                 break;
            default:
                break;
        }
		// The cache is updated only after the Show call, because ShowTeXiaoEffect reads the cached
		// ID to stop the previous effect.
		Singleton<PhotoEffectManager>.Instance.SetCaheEffectID(curObj.EffectType, ID);
	}

	/// <summary>
	/// Passing -1 to each handler turns off the color grading, hides the overlay texture and stops
	/// the cached character effect.
	/// </summary>
	private void ClearAllEffect()
	{
		ShowLvJingEffect(-1);
		ShowBianKuangEffect(-1);
		ShowTeXiaoEffect(-1);
		ShowWenZiEffect(-1);
	}

	/// <summary>
	/// -1 or InvaildID switches color grading off, but only when the cached LvJing ID is not -1 and
	/// a main camera exists. A valid ID turns on the active scene's post-process and copies the
	/// config's temperature, tint, hue shift, saturation, brightness, contrast and color filter
	/// into the volume profile's ColorGrading.
	/// </summary>
	private void ShowLvJingEffect(int effectId)
	{
		if (-1 == effectId || effectId == PhotoEffectManager.InvaildID)
		{
			if (-1 != Singleton<PhotoEffectManager>.Instance.GetCaheEffectID(PhotoEffectType.LvJing_Type)
				&& Camera.main)
			{
				var scene = GameManager.gameManager.ActiveScene;
				var postProcessValume = scene.PostProcess.GetComponent<PostProcessVolume>();
				var normalProfile = postProcessValume.profile;

				ColorGrading vColorGrading = null;
				if (normalProfile.TryGetSettings(out vColorGrading))
				{
					vColorGrading.active = false;
				}
			}
			return;
		}
		Tab_PhotoEffect config = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(effectId);
		if (config != null && Camera.main)
		{
			var scene = GameManager.gameManager.ActiveScene;
			scene.ShowPostPrccess();
			var postProcessValume = scene.PostProcess.GetComponent<PostProcessVolume>();
			var normalProfile = postProcessValume.profile;

			ColorGrading vColorGrading = null;
			if (normalProfile.TryGetSettings(out vColorGrading))
			{
				vColorGrading.active = true;
				vColorGrading.temperature.value = config.Temperature;
				vColorGrading.tint.value = config.Tint;
				vColorGrading.hueShift.value = config.HueShift;
				vColorGrading.saturation.value = config.Saturation;
				vColorGrading.brightness.value = config.Brightness;
				vColorGrading.contrast.value = config.Contrast;
				vColorGrading.colorFilter.value = Utils.GetColorByString(config.BtnLabelColor, false);
			}
		}
	}

	/// <summary>
	/// BianKuang and WenZi share the one TextureEffect widget. Applying either one loads its
	/// texture asynchronously into that widget, and clearing either one hides the widget.
	/// </summary>
	private void ShowBianKuangEffect(int effectId)
	{
		TextureEffect.gameObject.SetActive(true);
		if (-1 == effectId || effectId == PhotoEffectManager.InvaildID)
		{
			TextureEffect.gameObject.SetActive(false);
			return;
		}
		Tab_PhotoEffect config = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(effectId);
		if (config != null)
		{
			GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(config.PhotoEffectName, TextureEffect, null));
		}
	}

	/// <summary>
	/// The cached TeXiao effect is stopped first and the new one played second, on the fake object
	/// in fitting mode and on the main player otherwise. An ID with no config row stops the old
	/// effect without playing a new one.
	/// </summary>
	private void ShowTeXiaoEffect(int effectId)
	{
		int cacheEffectId = Singleton<PhotoEffectManager>.Instance.GetCaheEffectID(PhotoEffectType.TeXiao_Type);
		Tab_PhotoEffect config = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(cacheEffectId);
		if (-1 != cacheEffectId && null != config)
		{
			if (Singleton<FittingManager>.Instance.IsFitting)
			{
				if (null != FakeObj)
				{
					FakeObj.ObjAnim.m_EffectLogic.StopEffect(config.EffectID, true);
				}
			}
			else
				MainPlayer.StopEffect(config.EffectID);
		}
		config = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(effectId);
		if (config != null)
		{
			if (Singleton<FittingManager>.Instance.IsFitting)
			{
				if (null != FakeObj)
				{
					FakeObj.ObjAnim.m_EffectLogic.PlayEffect(config.EffectID);
				}
			}
			else
				MainPlayer.PlayEffect(config.EffectID);
		}  
	}

	private void ShowWenZiEffect(int effectId)
	{
		TextureEffect.gameObject.SetActive(true);
		if (-1 == effectId || effectId == PhotoEffectManager.InvaildID)
		{
			TextureEffect.gameObject.SetActive(false);
			return;
		}
		Tab_PhotoEffect config = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(effectId);
		if (config != null)
		{
			GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(config.PhotoEffectName, TextureEffect, null));
		}
	}

	private void DestroyEffectGridItem()
	{
		m_bInitedEffectGrid = false;
	}
	/// <summary>
	/// Toggles the visibility-filter pop-up. Opening it closes the effect panel and clears the
	/// other selection markers through SetPanelState.
	/// </summary>
	public void ShowFilterBtnOnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_showFilterPanel.activeSelf)
		{
			m_showFilterPanel.SetActive(false);
			m_showFilterBtnSelected.SetActive(false);
        }
		else
		{
			SetPanelState(false, true);
			m_showFilterBtnSelected.SetActive(true);
        }
	}

	/// <summary>
	/// Callback from SnapShot. The texture height follows the screen aspect: with a 1920x1080
	/// screen and a texture width of 800, the height is 1080/1920*800 = 450. The collider is
	/// centred half a height below the widget's origin, and the background is 24 units taller than
	/// the texture. With a baseline height of 400, the bottom container moves to y = -50 and the
	/// result panel to y = 25 (integer division).
	/// </summary>
	private void SnapShotFinished(byte[] rawBytes, byte[] pngBytes, Texture2D vTexture)
	{
		UIManager.Instance().ClickEffect.SetActive(true);
		m_snapShotTexture.mainTexture = vTexture;
		m_snapShotTexture.enabled = false;
		m_snapShotTexture.enabled = true;
        m_snapShotTexture.height = (int)(Screen.height * 1.0f/ Screen.width  * m_snapShotTexture.width);
        m_snapShotTexture.GetComponent<BoxCollider>().size = new Vector3(m_snapShotTexture.width, m_snapShotTexture.height, 0);
        m_snapShotTexture.GetComponent<BoxCollider>().center =new Vector3(m_snapShotTexture.GetComponent<BoxCollider>().center.x, -(m_snapShotTexture.height/2), 0);
        m_backgroundSprite.height = m_snapShotTexture.height+24;
        m_resultBottomContainer.transform.localPosition = new Vector3(0, m_orgTextHeight - m_snapShotTexture.height);
        m_phoneResultPanel.transform.localPosition = new Vector3(0, (m_snapShotTexture.height - m_orgTextHeight)/2);
        m_snapShotPngBytes = pngBytes;
		m_snapShotRawBytes = rawBytes;
		// Re-shows what TakePhotoBtnClick hid through the same event.
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideGongGao, true, null);
	}

	/// <summary>
	/// Handler for Event_PlaySnapShotEffect. True plays the flash fade, and
	/// SnapShotEffectPlayFinished runs when it ends. False hides the return button and the
	/// pre-photo panel and shows the player info panel.
	/// </summary>
	public void PlaySnapShotEffect(bool bPlay)
	{
		if (bPlay)
		{
			m_snapShotEffect.SetActive(true);
			m_snapShotEffect.GetComponent<UISprite>().alpha = 1;
			m_snapShotTweenAlpha.ResetToBeginning();
			m_snapShotTweenAlpha.PlayForward();
			m_snapShotTweenAlpha.SetOnFinished(SnapShotEffectPlayFinished);
		}
		else
		{
			m_returnBtn.gameObject.SetActive(false);
			m_prePhotoPanel.SetActive(false);
			m_myInfoPanel.SetActive(true);
		}
	}

	/// <summary>
	/// Blurs the scene behind the result panel, shows the return button again and hides the info
	/// panel. It then resets the result frame's transform and tweens to their start values before
	/// playing the scale, position and rotation tweens together.
	/// </summary>
	private void SnapShotEffectPlayFinished()
	{
		if (null != CameraEffectManager.instance)
		{
			CameraEffectManager.instance.ShowBoxBlur();
		}
		m_snapShotEffect.SetActive(false);
		m_returnBtn.gameObject.SetActive(true);
		m_myInfoPanel.SetActive(false);
		m_phoneResultPanel.SetActive(true);
		m_shareBtn.SetActive(false);
        Transform transform = m_phoneResultPanelScale.transform;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
		transform.localRotation = Quaternion.identity;
		m_photoTweenRotation.ResetToBeginning();
		m_photoTweenPosition.ResetToBeginning();
		m_photoTweenScale.ResetToBeginning();
        m_phoneResultPanelScale.SetActive(true);
		m_photoTweenScale.PlayForward();
		m_photoTweenPosition.PlayForward();
		m_photoTweenRotation.PlayForward();
	}

	public void RecoverPrePhotoUI()
	{
	}

    /// <summary>
    /// The share panel, pop-ups and click effect are hidden and Event_ShowHideGongGao is fired with
    /// false before the snapshot request; SnapShotFinished shows the click effect and fires the
    /// event with true again.
    /// </summary>
    public void TakePhotoBtnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		m_sharePanel.SetActive(false);
		SetPanelState(false, false);
		UIManager.Instance().ClickEffect.SetActive(false);
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideGongGao, false, null);
		TakePhotoConnector.Instance.SnapShot(SnapShotFinished);
	}

	public Games.LogicObj.Obj_MainPlayer MainPlayer
	{
		get
		{
			return Singleton<ObjManager>.Instance.MainPlayer;
		}
	}
	public Games.FakeObject.FakeObject FakeObj
	{
		get
		{
			return Singleton<FittingManager>.Instance.Fakeobj;
		}
	}

	#region 勾勾选
	/// <summary>
	/// In fitting mode the toggle shows or hides the fake model. Otherwise a player in a team ship
	/// that cannot move is forced to hidden and shown a tip, and any other player is hidden through
	/// the MainPlayer hide mask, where true in the mask means hidden.
	/// </summary>
	public void OnShowSelfBtnValueChange()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (Singleton<FittingManager>.Instance.IsFitting)
		{
			Singleton<FittingManager>.Instance.Fakeobj.ShowFakeObjModel(m_showSelfToggleBtn.value);
		}
		else
		{
			if (MainPlayer.IsInTeamShipCanNotMove())
			{
				if (m_showSelfToggleBtn.value)
				{
					m_showSelfToggleBtn.value = false;
				}
				MessageTipManager.ShowTips(15008);
			}
			else
				Singleton<ObjManager>.Instance.SetHideMask(Games.GlobeDefine.GameDefine_Globe.HideMask.MainPlayer, !m_showSelfToggleBtn.value);
		}
	}

    /// <summary>
    /// Turns the slider change into a camera distance change. For example, with MIN_DISTANCE 2 and
    /// MAX_DISTANCE 10, moving from 0.5 to 0.6 passes a pinch of 0.1*8 = 0.8. The cached distance
    /// is then updated so that CheckSliderValue does not animate the slider back.
    /// </summary>
    public void OnSliderValueChange()
    {
		if(m_CanDrag)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(23030);
		}
		else
		{
			m_CanDrag = true;
		}
		
        if (CameraLogic.Instance == null)
			return;

        if(m_lastSliderValue==m_slider.value)
            return;
        
		float distance = -1f;
        distance = CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE;
        float pinchValue = (m_slider.value - m_lastSliderValue) * distance;

        m_lastSliderValue = m_slider.value;
        CameraLogic.Instance.updateDistanceByPinch(pinchValue);
        m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance;
    }

    /// <summary>
    /// Raises the slider by 0.1, toward the maximum-distance end, unless it is already at 1, and
    /// passes the change scaled by the distance range to the camera.
    /// </summary>
    public void OnSubBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (CameraLogic.Instance == null)
            return;

        if (m_slider.value>= 1f)
            return;

        m_slider.value += 0.1f;

		float distance = -1f;
        distance = CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE;
        float pinchValue = (m_slider.value - m_lastSliderValue) * distance;

        m_lastSliderValue = m_slider.value;
        CameraLogic.Instance.updateDistanceByPinch(pinchValue);
        m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance;
    }

    /// <summary>
    /// Lowers the slider by 0.1, toward the minimum-distance end, unless it is already at 0, and
    /// passes the change scaled by the distance range to the camera.
    /// </summary>
    public void OnAddBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (CameraLogic.Instance == null)
            return;

        if (m_slider.value <= 0f)
            return;

        m_slider.value -= 0.1f;

        float distance = -1f;
        distance = CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE;
        float pinchValue = (m_slider.value - m_lastSliderValue) * distance;

        m_lastSliderValue = m_slider.value;
        CameraLogic.Instance.updateDistanceByPinch(pinchValue);
        m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance;
    }

    public void OnShowOtherPlayerBtnValueChange()
	{   
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			Singleton<ObjManager>.Instance.SetHideMask(Games.GlobeDefine.GameDefine_Globe.HideMask.OtherPlayer, !m_showOtherPlayerToggleBtn.value);
    }

	public void OnShowNpcBtnValueChange()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			Singleton<ObjManager>.Instance.SetHideMask(Games.GlobeDefine.GameDefine_Globe.HideMask.NPC, !m_showNpcToggleBtn.value);
	}

	public void OnShowNameBoardBtnValueChange()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			Singleton<ObjManager>.Instance.SetHideMask(Games.GlobeDefine.GameDefine_Globe.HideMask.NameBoard, !m_showNameBoardBtn.value);
	}

	/// <summary>
	/// In fitting mode this only shows a tip while the self toggle is off. Otherwise the one toggle
	/// hides or shows both WarPet and StarSoul.
	/// </summary>
	public void OnShowPetBtnValueChange()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (Singleton<FittingManager>.Instance.IsFitting)
		{
			if (!m_showSelfToggleBtn.value)
			{
				MessageTipManager.ShowTips(15009);
				return;
			}
		}
		else
		{
			Singleton<ObjManager>.Instance.SetHideMask(Games.GlobeDefine.GameDefine_Globe.HideMask.WarPet, !m_showPetBtn.value);
			Singleton<ObjManager>.Instance.SetHideMask(Games.GlobeDefine.GameDefine_Globe.HideMask.StarSoul, !m_showPetBtn.value);
		}
	}

	/// <summary>
	/// In fitting mode this only shows a tip while the self toggle is off. Otherwise the ShouHu
	/// mask is applied, and a tip appears while the main player's model node is inactive.
	/// </summary>
	public void OnShowShouHuBtnValueChange()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (Singleton<FittingManager>.Instance.IsFitting)
		{
			if (!m_showSelfToggleBtn.value)
			{
				MessageTipManager.ShowTips(15010);
				return;
			}
		}
		else
		{
			Singleton<ObjManager>.Instance.SetHideMask(Games.GlobeDefine.GameDefine_Globe.HideMask.ShouHu, !m_showShouHuBtn.value);
			if (null != MainPlayer && !MainPlayer.ModelNode.activeSelf)
			{
				MessageTipManager.ShowTips(15010);
			}
		}
    }

	#endregion
	#region 控制弹出界面
	/// <summary>
	/// Clears all three selection markers, then sets each pop-up together with its background. With
	/// the default arguments it closes both pop-ups.
	/// </summary>
	private void SetPanelState(bool bShowEffect = false, bool bShowFilter = false)
	{
		if (m_showFilterBtnSelected.activeSelf)
		{
			m_showFilterBtnSelected.SetActive(false);
		}

		if (m_LvJingBtnSelected.activeSelf)
		{
			m_LvJingBtnSelected.SetActive(false);
		}
		if (m_effectBtnSelected.activeSelf)
		{
			m_effectBtnSelected.SetActive(false);
		}
		m_effectPanel.SetActive(bShowEffect);
		m_effectBg.SetActive(bShowEffect);
		m_showFilterPanel.SetActive(bShowFilter);
		m_showFilterBg.SetActive(bShowFilter);

	}
	#endregion

	#region 保存照片
	/// <summary>
	/// Removes the result blur and switches back from the result panel to the pre-photo panel.
	/// </summary>
	public void RePhotoBtnOnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_sharePanel.activeSelf)
		{
			m_sharePanel.SetActive(false);
		}
		if (null != CameraEffectManager.instance)
		{
			CameraEffectManager.instance.HideBoxBlur();
		}
		ChangeToPrePhotoState();
    }

	/// <summary>
	/// Storage permission is requested before the saved PNG bytes are handed to the album save.
	/// </summary>
	public void SavePhotoBtnOnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_sharePanel.activeSelf)
		{
			m_sharePanel.SetActive(false);
        }
        ChanConnector.requestPermission("android.permission.WRITE_EXTERNAL_STORAGE");
		TakePhotoConnector.Instance.SaveToAlbum(m_snapShotPngBytes);
    }
    #endregion

    #region 分享到朋友、朋友圈
    /// <summary>
    /// Toggles the share panel.
    /// </summary>
    public void ShareBtnOnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_sharePanel.activeSelf)
		{
			m_sharePanel.SetActive(false);
			return;
		}
		m_sharePanel.SetActive(true);
    }

	void CloseSharePanel()
	{
		m_sharePanel.SetActive(false);
	}

    //分享到朋友、朋友圈
    public void ShareToWeiXinFriends()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (null == m_snapShotPngBytes)
			return;
		m_sharePanel.SetActive(false);
    }

	public void ShareToWeiXinMoments()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (null == m_snapShotPngBytes)
			return;
        m_sharePanel.SetActive(false);
    }
    #endregion

	public void PopPanelMaskOnClick()
	{
		ClosePopUpPanel();
    }

    public void ClosePopUpPanel()
	{
		SetPanelState();
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

	public void MaskOnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_sharePanel.activeSelf)
		{
			m_sharePanel.SetActive(false);
		}
	}

	/// <summary>
	/// Sets up the UI entry state: the slide-in tweens, the pre-photo panel only, the filter
	/// toggles all on and the player info labels. The self toggle starts off when the player is in
	/// a team ship that cannot move.
	/// </summary>
	private void PrePhotoInit()
	{
		InitAllTween();
        IsTakePhoto = true;
		
		//GUI 初始化
		m_phoneResultPanel.SetActive(false);
		m_phoneResultPanelScale.SetActive(false);
        m_prePhotoPanel.SetActive(true);

        m_myInfoPanel.SetActive(false);
		SetPanelState();
		m_snapShotEffect.SetActive(false);
		
		if (MainPlayer.IsInTeamShipCanNotMove())
		{
			m_showSelfToggleBtn.value = false;
		}
		else
		{
			m_showSelfToggleBtn.value = true;
		}
		m_showOtherPlayerToggleBtn.value = true;
		m_showNpcToggleBtn.value = true;
		m_showNameBoardBtn.value = true;
		m_showPetBtn.value = true;
		m_showShouHuBtn.value = true;

		// The height is captured before any shot resizes the texture, so it serves as the layout
		// baseline for SnapShotFinished.
		m_orgTextHeight = m_snapShotTexture.height;
        m_myNameLabel.text = MainPlayer.BaseAttr.RoleName;
		m_myLevelLabel.text = Utils.GetLvlString(GameManager.gameManager.PlayerDataPool.AttrData.Level) + Utils.Ji;
		m_myServerLabel.text = GameManager.gameManager.LoginInfo.AccData.m_strServerName;
		//设置当前镜头远近位置
		if (null != CameraLogic.Instance)
		{
			m_savedCameraDistance = CameraLogic.Instance.m_fDistance;
			float detaValue = (CameraLogic.Instance.m_fDistance - CameraLogic.Instance.MIN_DISTANCE) / (CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE);
			if (detaValue < 0)
			{
				detaValue = 0;
			}
			if (detaValue > 1)
			{
				detaValue = 1;
			}
			m_lastSliderValue = detaValue;
			m_slider.value = detaValue;
			
			m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance;
		}
	}

	/// <summary>
	/// Once set by ClearTakePhotoState, later calls to it return at once; nothing here clears it
	/// again.
	/// </summary>
	public bool bClearState;
    /// <summary>
    /// True while CheckSliderValue is still springing the slider toward its target.
    /// </summary>
    private bool bChangeDis;

    private PhotoEffectType CurEffectType;
    /// <summary>
    /// Reached from both the close button and OnDestroy, and the flag makes the second call a
    /// no-op. It restores the no-limit UI, drops the tab and item selection and the snapshot bytes,
    /// resets the toggles to their entry values, turns off every effect and resets
    /// PhotoEffectManager.
    /// </summary>
    private void ClearTakePhotoState()
	{
        if (bClearState)
        {
            return;
        }
		UIManager.Instance().ShowNoLimitUI(true);
        bClearState = true;
		curButton = null;
		curEffectItem = null;
		// The blur is removed only if the result panel was showing, because
		// SnapShotEffectPlayFinished adds it when that panel opens.
		if (m_phoneResultPanel.activeSelf && null != CameraEffectManager.instance)
        {
            CameraEffectManager.instance.HideBoxBlur();
        }
		m_phoneResultPanel.SetActive(false);
        IsTakePhoto = false;
		m_bInitedEffectGrid = false;
		m_myInfoPanel.SetActive(false);
		m_snapShotEffect.SetActive(false);
		SetPanelState();


		if (MainPlayer.IsInTeamShipCanNotMove())
		{
			m_showSelfToggleBtn.value = false;
		}
		else
		{
			m_showSelfToggleBtn.value = true;
		}
		m_showOtherPlayerToggleBtn.value = true;
		m_showNpcToggleBtn.value = true;
		m_showNameBoardBtn.value = true;
		m_showPetBtn.value = true;
		m_showShouHuBtn.value = true;

		DestroyEffectGridItem();

		m_snapShotPngBytes = null;
		ClearAllEffect();
		Singleton<PhotoEffectManager>.Instance.Reset();
	}

	#region 退出时恢复原样
	/// <summary>
	/// OnDisable is called by hand to unregister the snapshot-effect handler. Event_ShowHideGongGao
	/// is fired with true in case a shot had hidden it.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideGongGao, true, null);
		ClearTakePhotoState();
	}
	#endregion

	#region 界面动画
	/// <summary>
	/// Top and bottom panels start offset in y and the side panels in x, then slide back to their
	/// layout positions.
	/// </summary>
	private void InitAllTween()
	{
		m_TopTween = InitTween(m_TopObj, -1f, 110f);
		m_LeftTween = InitTween(m_LeftObj, -230f, -1f);
		m_RightTween = InitTween(m_RightObj, 230, -1f);
		m_BottomTween = InitTween(m_BottomObj, -1f, -128f);
	}

	/// <summary>
	/// The object is moved to its start offset, and the tween runs from that offset back to the
	/// original local position. An argument of -1 means "keep that coordinate", so -1 itself cannot
	/// be used as a start value. The tween is left disabled and plays at once only outside fitting
	/// mode.
	/// </summary>
	TweenPosition InitTween(GameObject tweenObj, float fStartX = -1f, float fStartY = -1f, float duartion = 0.2f)
	{
		TweenPosition vTween = null;
		Vector3 TargetLocalPos;
		Vector3 LocalPos = new Vector3(1f, 1f, 1f);
		float fduartion = duartion;

		LocalPos = tweenObj.transform.localPosition;
		TargetLocalPos = tweenObj.transform.localPosition;
		if (fStartX != -1f)
		{
			TargetLocalPos.x = fStartX;
		}
		if (fStartY != -1f)
		{
			TargetLocalPos.y = fStartY;
		}
		tweenObj.transform.localPosition = TargetLocalPos;

		vTween = tweenObj.GetComponent<TweenPosition>();
		if (vTween == null)
		{
			vTween = tweenObj.AddComponent<TweenPosition>();
		}
		vTween.from = TargetLocalPos;
		vTween.to = LocalPos;
		vTween.duration = fduartion;
		vTween.enabled = false;

		if (!Singleton<FittingManager>.Instance.IsFitting)
		{
			PlayTween(true, vTween);
		}
		return vTween;
	}

	/// <summary>
	/// Each call restarts the tween from its beginning. True plays it from the offset in to the
	/// layout position, false plays it in reverse.
	/// </summary>
	void PlayTween(bool isShowCameraPanel, TweenPosition curTween)
	{
		if (isShowCameraPanel)
		{
			curTween.PlayForward();
			curTween.ResetToBeginning();
		}
		else
		{
			curTween.PlayReverse();
			curTween.ResetToBeginning();
		}
	}

	public void PlayAllTween(bool isShowCameraPanel)
	{
		PlayTween(isShowCameraPanel, m_TopTween);
		PlayTween(isShowCameraPanel, m_LeftTween);
		PlayTween(isShowCameraPanel, m_RightTween);
		PlayTween(isShowCameraPanel, m_BottomTween);
	}
	#endregion
}
