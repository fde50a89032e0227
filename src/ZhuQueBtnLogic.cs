/*
 * Keeps a button visible and opens the activity's ranking UI when it is clicked.
 */
using Garrevex;
using UnityEngine;

public class ZhuQueBtnLogic : ComponentBase
{
	public GameObject m_BtnObj;

	private Tab_ActivityBase m_ZhuQue;

	public override void Awake()
	{
		m_ZhuQue = DataInstance<Tab_ActivityBase>.Instance.GetDataById(DataInstance<Tab_ClientConfig>.Instance.GetDataById(2).Param);
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	/// <summary>
	/// Each update turns the button back on if something hid it and resets its parent to the local
	/// origin.
	/// </summary>
	public override void Update()
	{
		if (!m_BtnObj.activeSelf)
		{
			m_BtnObj.SetActive(value: true);
			m_BtnObj.transform.parent.localPosition = Vector3.zero;
		}
	}

	public override void OnEnable()
	{
		m_ZhuQue = DataInstance<Tab_ActivityBase>.Instance.GetDataById(DataInstance<Tab_ClientConfig>.Instance.GetDataById(2).Param);
	}

	public void BtnOnClick()
	{
		UIManager.ShowUI(EUIID.UI_Fairyace_Zhuque, null);
	}
}
