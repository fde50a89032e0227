/*
 * Moves the child panel found at GameObject/AutoFindWayPanel up by 110 local units when a
 * chat-button, limit-activity or boss-welfare toggle event reports open, and down by 110 when it
 * reports closed. The handler is registered on enable and removed on disable or destroy.
 */
using Games.GlobeDefine;
using UnityEngine;

public class AutoFindWayLogic : ComponentBase
{
    private GameObject m_AutoFindWayPanel;
	public override void Awake()
	{
		OnEnable();
	}
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool,EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt,MainChatBtnOpt);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }

    private void MainChatBtnOpt(bool bIsOpen , EMainChatBtnOpt eType)
    {
        // The panel is looked up on the first event and then cached. Each move is relative, so an
        // open followed by a close returns the panel to where it started, while two opens in a row
        // leave it 220 units up.
        if (m_AutoFindWayPanel == null)
        {
            Transform t = transform.Find("GameObject/AutoFindWayPanel");
            m_AutoFindWayPanel = t.gameObject;
        }
        switch (eType)
        {
            case EMainChatBtnOpt.Opt_MainChatBtn:
            case EMainChatBtnOpt.Pot_LimitActivity:
            case EMainChatBtnOpt.Pot_BossWelfare:
            if (bIsOpen)
            {
                m_AutoFindWayPanel.transform.localPosition += new Vector3(0,0+110,0);
            }
            else
            {
                m_AutoFindWayPanel.transform.localPosition -= new Vector3(0,0+110,0);
            }
            break;
        }
    }
}
