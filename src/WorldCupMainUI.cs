using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// 世界杯主面板
/// Its pages are the AttributeList objects 0-2 (hot game, points shop, rank list), started when the
/// window opens and shown by the tab buttons 0-2; a tab fires Event_WorldCupTabClick with its main
/// tab number (1 the match, 2 the shop, 3 the rank list), on which the shop and rank pages ask the
/// server for their data. The window opens on the hot game page.
/// </summary>
public class WorldCupMainUI : ComponentBase {
    private List<GameObject> m_Pages;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Pages = attrList.m_lstGameObj;
        CheckAndAddComp<WorldCupHotGameUI>(m_Pages[0]);
        CheckAndAddComp<WorldCupCreditShopUI>(m_Pages[1]);
        CheckAndAddComp<WorldCupRankListUI>(m_Pages[2]);
        for (int i = 0; i < 3; i++)
        {
            int nPage = i;
            attrList.m_lstUIButton[i].onClick.Add(new EventDelegate(() => ShowPage(nPage)));
        }
        CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[3]).Init(362);
        ShowPage(0);
    }

    private void ShowPage(int nPage)
    {
        for (int i = 0; i < 3; i++)
        {
            m_Pages[i].SetActive(i == nPage);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupTabClick, nPage + 1);
    }
}
