/*
 * Shows one pooled effect object for one second, then hides it and hands it back to its owning
 * BagEffectLogic through RecycleItemFly.
 */
using System.Collections;
using UnityEngine;

public class BagEffect : ComponentBase
{
	private float m_fDurationTime;
	private BagEffectLogic m_Logic;
	
	public override void Awake ()
	{
		m_fDurationTime = 0f;
	}

	public void InitEffect(BagEffectLogic vLogic)
	{
		m_Logic = vLogic;
		gameObject.SetActive(true);
		AddAndProcessCoroutine(UpdateState());
	}

	public IEnumerator UpdateState()
	{
		yield return new WaitForSeconds(1);
		// If something hid the object during the wait, it is not handed back here.
		if (gameObject.activeSelf)
		{
			gameObject.SetActive(false);
			if (m_Logic != null)
			{
				m_Logic.RecycleItemFly(this);
			}
		}
	}
}
