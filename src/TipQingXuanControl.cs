/*
 * Hosts UI 603, made up of a common title bar and the Build and Boss sub-panels; the title bar's
 * close button closes UI 603. While enabled, it listens for Event_TipQingXuanCtrl. On each event
 * it shows the chosen sub-panel, hides the other and retitles the bar.
 */
using UnityEngine;
using Garrevex;

public class TipQingXuanControl : ComponentBase
{
	private TipQingXuanBuild m_TipQingXuanBuild;
	private TipQingXuanBoss m_TipQingXuanBoss;
	private UICommonTitle m_Title;

	public override void Awake()
	{
		InitInspector();
		InitVar();
		OnEnable();
	}

	public override void OnEnable()
	{
		// Registered here and removed in OnDisable, so panel switches happen only while this
		// object is enabled.
		CEventManager.Instance.RegisterEvent<Garrevex.ECSTipQXType>(EEventType.Event_TipQingXuanCtrl, SelectEnterPanel);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<Garrevex.ECSTipQXType>(EEventType.Event_TipQingXuanCtrl, SelectEnterPanel);
	}

	public override void OnDestroy()
	{
		ResetVar();
		ResetInspector();
	}

	private void InitInspector()
	{
		System.Collections.Generic.List<GameObject> tList = GetAttrList().m_lstGameObj;
		m_TipQingXuanBuild = CheckAndAddComp<TipQingXuanBuild>(tList[1]);

		m_TipQingXuanBoss = CheckAndAddComp<TipQingXuanBoss>(tList[2]);
		m_Title = CheckAndAddComp<UICommonTitle>(tList[0]);
		// Attribute slot 0 is the title bar, slot 1 the Build panel and slot 2 the Boss panel.
		m_Title.Init(603, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
		m_Title.closeCallBack = OnBtnClose;
		// Both sub-panels start hidden; SelectEnterPanel activates one and hides the other.
		m_TipQingXuanBuild.gameObject.SetActive(false);
		m_TipQingXuanBoss.gameObject.SetActive(false);
	}

	private void InitVar()
	{
	}

	private void ResetInspector()
	{
		m_TipQingXuanBuild = null;
		m_TipQingXuanBoss = null;
	}

	private void ResetVar()
	{
	}

	private void OnBtnClose()
	{
		UIManager.CloseUI(603);
	}

	private void SelectEnterPanel(Garrevex.ECSTipQXType eType)
	{
		// Each case hides the other panel before showing its own; any other type leaves both
		// panels and the title as they were. Build uses title string 1170008 and Boss uses
		// 1170011.
		switch (eType)
		{
			case Garrevex.ECSTipQXType.Type_Build:
				m_TipQingXuanBoss.SetRootObjActive(false);
				m_TipQingXuanBuild.SetRootObjActive(true);
				if (m_Title != null)
				{
					m_Title.SetTitle(StrDictionary.GetClientDictionaryString(1170008));
				}
				break;
			case Garrevex.ECSTipQXType.Type_Boss:
				m_TipQingXuanBuild.SetRootObjActive(false);
				m_TipQingXuanBoss.SetRootObjActive(true);
				if (m_Title != null)
				{
					m_Title.SetTitle(StrDictionary.GetClientDictionaryString(1170011));
				}
				break;
		}
	}
}
