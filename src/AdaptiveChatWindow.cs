/*
 * Fits the chat window to the UI root's active height by resizing the background, moving Bottom
 * and sizing the scroll view.
 */
using Garrevex;
using UnityEngine;

internal class AdaptiveChatWindow : ComponentBase
{
	private const int ScrollViewOffsetY = 126;
	public UITexture BackGround;

	public Transform Bottom;

	public UIWidget Container;

	public UIPanel ScrollViewPanel;

	public override void Awake()
	{
		var list = GetAttrList().m_lstGameObj;
		BackGround = list[25].GetComponent<UITexture>();
		Bottom = list[27].transform;
		Container = list[29].GetComponent<UIWidget>();
		ScrollViewPanel = list[30].GetComponent<UIPanel>();
		Start();
	}

	public void Start()
	{
		var height = UIRoot.list[0].activeHeight;
		BackGround.height = height + 2;
		var pos = Bottom.localPosition;
		pos.y = -height / 2.0f;
		Bottom.localPosition = pos;
		var clip = ScrollViewPanel.baseClipRegion;
		// Bottom is placed before this subtraction: with height 720, Bottom goes to -360, and the
		// clip and container both get 594.
		height -= ScrollViewOffsetY;
		clip.w = height;
		ScrollViewPanel.baseClipRegion = clip;
		Container.height = height;
	}
}
