using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "RuneUI" window (runes, UIInfo.eRuneSetUI), which UIManager binds to the prefab by
/// name. Its pages, chosen by the tab buttons, are the rune set and decompose page
/// (RuneSetAndDecomposePanelCtrl, whose set view caches eRootSet, tab 0 by its last digit) and the
/// rune compose page (RuneComposeUILogic, which caches tab 1); each page's logic is attached the
/// first time it shows. The window opens on the cached tab.
/// AttributeList: objects 0-1 the pages; buttons 0-1 the tabs, 2 close.
/// </summary>
public class RuneControlUILogic : ComponentBase
{
    private const int PageCount = 2;

    private GameObject[] m_Pages = new GameObject[PageCount];
    private ComponentBase[] m_PageLogics = new ComponentBase[PageCount];
    private int m_CurPage = -1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        for (int i = 0; i < PageCount; i++)
        {
            int nPage = i;
            m_Pages[i] = attrList.m_lstGameObj[i];
            attrList.m_lstUIButton[i].onClick.Add(new EventDelegate(() => ShowPage(nPage)));
        }
        attrList.m_lstUIButton[PageCount].onClick.Add(new EventDelegate(() => UIManager.CloseUI(UIInfo.eRuneSetUI)));
        int nCacheTab = UIManager.GetCacheUIInfo() % 10;
        ShowPage(nCacheTab > 0 && nCacheTab < PageCount ? nCacheTab : 0);
    }

    /// <summary>
    /// The pages start their views and events in OnEnable, so a page that hides or shows again
    /// goes through SetRootObjActive, and a page shows its first time right after its Awake.
    /// </summary>
    private void ShowPage(int nPage)
    {
        if (nPage == m_CurPage)
        {
            return;
        }
        m_CurPage = nPage;
        for (int i = 0; i < PageCount; i++)
        {
            if (m_PageLogics[i] != null)
            {
                m_PageLogics[i].SetRootObjActive(i == nPage);
            }
            else
            {
                m_Pages[i].SetActive(i == nPage);
            }
        }
        if (m_PageLogics[nPage] == null)
        {
            if (nPage == 0)
            {
                m_PageLogics[nPage] = CheckAndAddComp<RuneSetAndDecomposePanelCtrl>(m_Pages[nPage]);
            }
            else
            {
                m_PageLogics[nPage] = CheckAndAddComp<RuneComposeUILogic>(m_Pages[nPage]);
            }
            m_PageLogics[nPage].OnEnable();
        }
    }
}
