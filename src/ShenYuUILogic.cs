using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "ShenYuServerUI" window (shen yu server, EUIID.UI_ShenYuMain), which UIManager binds
/// to the prefab by name. Its pages, chosen by the tab buttons, are the main page (ShenYuMainPanel:
/// camp ranks, today's figures, salary; it caches tab 0 when it leaves for the points shop), the
/// boss list (ShenYuBoss) and the drop notices (ShenYuNotice); each page's logic is attached the
/// first time it shows. The window opens on the cached tab, else the main page; the boss page
/// closes it by EUIID.UI_ShenYuBoss when it sends the player to a boss.
/// AttributeList: objects 0-2 the pages; buttons 0-2 the tabs, 3 close.
/// </summary>
public class ShenYuUILogic : ComponentBase
{
    private const int PageCount = 3;

    private GameObject[] m_Pages = new GameObject[PageCount];

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        for (int i = 0; i < PageCount; i++)
        {
            int nPage = i;
            m_Pages[i] = attrList.m_lstGameObj[i];
            attrList.m_lstUIButton[i].onClick.Add(new EventDelegate(() => ShowPage(nPage)));
        }
        attrList.m_lstUIButton[PageCount].onClick.Add(new EventDelegate(() => UIManager.CloseUI(EUIID.UI_ShenYuMain)));
        int nCacheTab = UIManager.GetCacheUIInfo();
        ShowPage(nCacheTab > 0 && nCacheTab < PageCount ? nCacheTab : 0);
    }

    private void ShowPage(int nPage)
    {
        for (int i = 0; i < PageCount; i++)
        {
            m_Pages[i].SetActive(i == nPage);
        }
        switch (nPage)
        {
            case 0:
                CheckAndAddComp<ShenYuMainPanel>(m_Pages[nPage]);
                break;
            case 1:
                CheckAndAddComp<ShenYuBoss>(m_Pages[nPage]);
                break;
            case 2:
                CheckAndAddComp<ShenYuNotice>(m_Pages[nPage]);
                break;
        }
    }
}
