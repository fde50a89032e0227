/*
 * Shows a collect icon when asked through Event_ShowCollectIcon and runs the stored callback with
 * its parameters when the icon is clicked. The icon hides itself once the player flies or moves
 * away from where it was shown, or when a progress bar opens.
 */
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GroupPointCollectLogic : ComponentBase
{
	public delegate void CollectItemClickDelegate(object[] objs);

	private UIButton collectItemButton;

	private CollectItemClickDelegate m_CollectItemClickDelegate;

	private object[] m_Param;

	private bool m_bIsShowingCollect;

	private bool m_bDisableByClick;

	private Vector3 m_CollectPosition = Vector3.zero;

	public override void Awake()
	{
		collectItemButton = transform.Find("IconButton").GetComponent<UIButton>();
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	public override void OnEnable()
	{
		// UIEventListener onClick is assigned rather than added, so running OnEnable again
		// replaces the click handler instead of stacking it.
		CEventManager.Instance.RegisterEvent<bool, string, CollectItemClickDelegate, object[]>(EEventType.Event_ShowCollectIcon, ShowCollectItem);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ProgressBarOpenNotify, ProgressBarNotify);
		UIEventListener.Get(collectItemButton.gameObject).onClick = OnCollectIconClick;
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ProgressBarOpenNotify, ProgressBarNotify);
		CEventManager.Instance.UnRegisterEvent<bool, string, CollectItemClickDelegate, object[]>(EEventType.Event_ShowCollectIcon, ShowCollectItem);
	}

	private void ShowCollectItem(bool bDisableByClick, string spriteName, CollectItemClickDelegate collectItemClickDelegate, object[] param)
	{
		// The request is ignored while the main player's skill is progressing. Otherwise the
		// callback, parameters and current player position replace any previous ones.
		if (!Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
		{
			m_bDisableByClick = bDisableByClick;
			collectItemButton.normalSprite = spriteName;
			collectItemButton.gameObject.SetActive(true);
			m_CollectItemClickDelegate = collectItemClickDelegate;
			m_Param = param;
			m_CollectPosition = Singleton<ObjManager>.Instance.MainPlayer.Position;
			m_bIsShowingCollect = true;
		}
	}

	private void OnCollectIconClick(GameObject go)
	{
		// When the request set bDisableByClick, the icon hides before the callback runs.
		// m_bIsShowingCollect is left as it is.
		if (m_bDisableByClick)
		{
			collectItemButton.gameObject.SetActive(false);
		}
		if (m_CollectItemClickDelegate != null)
		{
			m_CollectItemClickDelegate(m_Param);
		}
	}

	public override void Update()
	{
		LateUpdate();
	}

	private void LateUpdate()
	{
		// Hides the icon when the player is flying or more than 2 units (2D distance) from the
		// position stored when it was shown.
		if (m_bIsShowingCollect && (Singleton<ObjManager>.Instance.MainPlayer.IsFlying || MyUtility.GetDistance2D(m_CollectPosition, Singleton<ObjManager>.Instance.MainPlayer.Position) > 2f))
		{
			collectItemButton.gameObject.SetActive(false);
			m_bIsShowingCollect = false;
		}
	}

	private void ProgressBarNotify()
	{
		// The bool cast uses Unity's object check, which is false for a destroyed GameObject.
		if ((bool)collectItemButton.gameObject && collectItemButton.gameObject.activeSelf)
		{
			collectItemButton.gameObject.SetActive(false);
		}
	}
}
