/*
 * Activates the assigned first child object as soon as the component wakes.
 */
using UnityEngine;

public class JoyStickRootLogic : ComponentBase
{
	public GameObject m_FirstChild;

	public override void Awake()
	{
		m_FirstChild.SetActive(value: true);
	}
}
