/*
 * Each frame, when its widget's height changes, places the object at its current y minus (height +
 * offset); e.g. y 0, height 50, offset 10 gives -60.
 */
using UnityEngine;

public class MissionOffSetItem : ComponentBase
{
	public UIWidget m_Widget;

	public int m_Offset;

	private Vector3 localPos = Vector3.zero;

	private int m_CachedHeight;

	public override void Awake()
	{
		m_Widget = gameObject.GetComponent<UIWidget>();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	public override void Update()
	{
		if ((bool)m_Widget && m_CachedHeight != m_Widget.height)
		{
			float y = m_Widget.transform.localPosition.y - (float)(m_Widget.height + m_Offset);
			localPos.x = transform.localPosition.x;
			localPos.y = y;
			localPos.z = transform.localPosition.z;
			transform.localPosition = localPos;
			m_CachedHeight = m_Widget.height;
		}
	}
}
