using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "GameSetUpUI" window (game settings, UI 73); UIManager attaches it by window name.
/// Its pages are the AttributeList objects 0-3 (base, combat, VIP push, account settings), shown
/// by the tab buttons 0-3; each page's logic starts the first time its page shows; button 4 closes
/// the window. The window opens on the base page; openers that fire Event_GotoCombatSetPanel get the combat page.
/// </summary>
public class GameSetUpLogic : ComponentBase
{
    private List<GameObject> m_Pages;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Pages = attrList.m_lstGameObj;
        for (int i = 0; i < 4; i++)
        {
            int nPage = i;
            attrList.m_lstUIButton[i].onClick.Add(new EventDelegate(() => ShowPage(nPage)));
        }
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(() => UIManager.CloseUI(EUI.GameSetUI)));
        OnEnable();
        ShowPage(0);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoCombatSetPanel, ShowCombatPage);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoCombatSetPanel, ShowCombatPage);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void ShowCombatPage()
    {
        ShowPage(1);
    }

    private void ShowPage(int nPage)
    {
        for (int i = 0; i < 4; i++)
        {
            m_Pages[i].SetActive(i == nPage);
        }
        switch (nPage)
        {
            case 0:
                CheckAndAddComp<BaseSetLogic>(m_Pages[0]);
                break;
            case 1:
                CheckAndAddComp<CombatSetLogic>(m_Pages[1]);
                break;
            case 2:
                CheckAndAddComp<VipSetLogic>(m_Pages[2]);
                break;
            case 3:
                CheckAndAddComp<AccountSetLogic>(m_Pages[3]);
                break;
        }
    }
}
