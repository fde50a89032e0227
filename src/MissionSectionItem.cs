/*
 * One section tile in the chapter strip. It shows the order label, the icon and a completion
 * effect, scales itself up when selected, and reports clicks by firing Event_UpdateSection with
 * its own object so the section panel centres it. Drag callbacks from the panel are attached
 * through SetDel so dragging a tile drives the shared scroll view.
 */
using Garrevex;
using UnityEngine;

public class MissionSectionItem : ComponentBase
{
	private UILabel m_nameLabel;

	private UISprite m_iconSprite;

	private GameObject m_effectRoot;

	private GameObject m_effect;

	private UIButton m_Button;

	private UIDragScrollView m_UIDragView;

	public int SectionId { get; set; }

	public int Index { get; set; }

	/// <summary>
	/// Toggles the template effect object taken from the attribute list.
	/// </summary>
	public bool CompleteEffect
	{
		get
		{
			return m_effect.activeSelf;
		}
		set
		{
			m_effect.SetActive(value);
		}
	}

	public override void Awake()
	{
		InitAttr();
		// Adds a copy of the effect under the effect root and keeps the template itself hidden.
		NGUITools.AddChild(m_effectRoot, m_effect, true);
		m_effect.SetActive(value: false);
	}

	private void InitAttr()
	{
		AttributeList component = gameObject.GetComponent<AttributeList>();
		m_nameLabel = component.m_lstLabel[0];
		m_iconSprite = component.m_lstSprite[0];
		m_effectRoot = component.m_lstGameObj[0];
		m_effect = component.m_lstGameObj[1];
		m_Button = gameObject.GetComponent<UIButton>();
		m_UIDragView = gameObject.GetComponent<UIDragScrollView>();
		UIEventListener uIEventListener = UIEventListener.Get(gameObject);
		uIEventListener.onClick = new UIEventListener.VoidDelegate(OnUpdateSectionInfoClick);
	}

	/// <summary>
	/// The effect root shows once the player's current section is past this one, or is this one at
	/// 100 percent.
	/// </summary>
	public void Init(int nSectionId, int nIndex, string spriteName, UIScrollView scrollview)
	{
		SectionId = nSectionId;
		Index = nIndex;
		m_iconSprite.spriteName = spriteName;
		Tab_MissionSectionReward dataById = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(nSectionId);
		if (dataById != null)
		{
			m_nameLabel.text = dataById.SectionOrder;
		}
		m_UIDragView.scrollView = scrollview;
		bool active = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionId > nSectionId || (GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionId == nSectionId && GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionPercent == 100);
		m_effectRoot.SetActive(active);
	}

	/// <summary>
	/// The selected tile gets a disabled button so it cannot be clicked again, and it is scaled to
	/// 1.1 against 0.8 for the others.
	/// </summary>
	public void SetSelect(bool bSelect)
	{
		m_Button.isEnabled = !bSelect;
		base.transform.localScale = Vector3.one * (bSelect ? 1.1f : 0.8f);
	}

	/// <summary>
	/// Disables the button at once, before the event handler re-applies the selection through
	/// SetSelect.
	/// </summary>
	public void OnUpdateSectionInfoClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		m_Button.isEnabled = false;
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateSection, go);
	}

	public void SetDel(UIDragScrollView.Callback<bool> callback1, UIDragScrollView.Callback<Vector2> callback2, UIDragScrollView.Callback<float> callback3)
	{
		m_UIDragView.OnPressCall = callback1;
		m_UIDragView.OnDragCall = callback2;
		m_UIDragView.OnScrollCall = callback3;
	}
}
