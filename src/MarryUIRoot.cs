using UnityEngine;
using Garrevex;

/// <summary>
/// Marriage window root (MarryUIRoot), opened by the function menu's marriage entry
/// (FunctionMenuItem.MarryBtnOnClick, EUIID.EUID_Marry): its pages, chosen by the tab buttons, are
/// the spouse page (MarryFriendUI, its models drawn by Init), the couple's copy scene
/// (MarryCopySceneUILogic), the couple rank (MarryRankPanel, which asks rank board 300), the
/// love gift (MarryLoveGift) and the 完美情人 missions and rewards (MarryLoverActivityPanel);
/// each page's logic is attached the first time it shows.
/// AttributeList: objects 0-4 the pages, 5-9 the tabs' selected marks; buttons 0-4 the tabs, 5 close.
/// </summary>
public class MarryUIRoot : ComponentBase
{
    private const int PageCount = 5;

    private readonly GameObject[] m_Pages = new GameObject[PageCount];
    private readonly GameObject[] m_TabBtns = new GameObject[PageCount];
    private readonly GameObject[] m_TabSelects = new GameObject[PageCount];
    private int m_CurPage = -1;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        for (int i = 0; i < PageCount; i++)
        {
            m_Pages[i] = attr.m_lstGameObj[i];
            m_TabSelects[i] = attr.m_lstGameObj[PageCount + i];
            m_TabBtns[i] = attr.m_lstUIButton[i].gameObject;
            m_Pages[i].SetActive(false);
            UIEventListener.Get(m_TabBtns[i]).onClick = OnTabClick;
        }
        UIEventListener.Get(attr.m_lstUIButton[PageCount].gameObject).onClick = OnCloseBtnClick;
        ShowPage(0);
    }

    private void ShowPage(int page)
    {
        for (int i = 0; i < PageCount; i++)
        {
            m_Pages[i].SetActive(i == page);
            m_TabSelects[i].SetActive(i == page);
        }
        m_CurPage = page;
        switch (page)
        {
            case 0:
                CheckAndAddComp<MarryFriendUI>(m_Pages[page]).Init();
                break;
            case 1:
                CheckAndAddComp<MarryCopySceneUILogic>(m_Pages[page]);
                break;
            case 2:
                CheckAndAddComp<MarryRankPanel>(m_Pages[page]);
                GameManager.gameManager.RankManager.GetRankList(300);
                break;
            case 3:
                CheckAndAddComp<MarryLoveGift>(m_Pages[page]);
                break;
            case 4:
                CheckAndAddComp<MarryLoverActivityPanel>(m_Pages[page]).Init();
                break;
        }
    }

    private void OnTabClick(GameObject go)
    {
        for (int i = 0; i < PageCount; i++)
        {
            if (m_TabBtns[i] == go && (i != m_CurPage || !m_Pages[i].activeSelf))
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
                ShowPage(i);
                return;
            }
        }
    }

    private void OnCloseBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI((int)EUIID.EUID_Marry);
    }
}
