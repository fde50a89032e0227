using Garrevex;
using UnityEngine;

/// <summary>
/// Root of the star soul window (StarSoulUIRoot): three pages, the star soul's attributes
/// (StarSoulAttrUILogic), the levelling of its units (StarSoulLevelUpLogic) and its illusions
/// (StartSoulIllusion), chosen by the tab buttons. The page to open comes from the cached UI info
/// (unit id * 100 + page), the same value StarSoulLevelUpLogic reads for the unit to select;
/// Event_SwitchPanel opens the page of a value cached while the window is open.
/// </summary>
public class StarSoulUILogic : ComponentBase
{
    private enum PageType
    {
        Attr = 0,
        LevelUp = 1,
        Illusion = 2,
    }

    private const int PageCount = 3;

    private readonly GameObject[] m_Pages = new GameObject[PageCount];
    private readonly UIButton[] m_TabBtns = new UIButton[PageCount];
    private readonly GameObject[] m_TabSelects = new GameObject[PageCount];
    private StarSoulAttrUILogic m_AttrLogic;
    private StarSoulLevelUpLogic m_LevelUpLogic;
    private StartSoulIllusion m_IllusionLogic;
    private int m_CurPage = -1;

    /// <summary>
    /// Open callback of the star soul window for an item: param[0] is the star soul unit to show on
    /// the levelling page (ids of 0 or less leave the choice to the page).
    /// </summary>
    public static void ItemButtonOnClick(bool bSuccess, object[] param)
    {
        if (!bSuccess)
        {
            return;
        }
        int unitId = param != null && param.Length > 0 && param[0] is int ? (int)param[0] : 0;
        UIManager.AddCacheUIInfo(Mathf.Max(0, unitId) * 100 + (int)PageType.LevelUp);
        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        if (unitId > 0)
        {
            // A levelling page that is open already moves to the unit.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_ResetStarSoulSC, unitId);
        }
    }

    public override void Awake()
    {
        // Prefab order: objects 0-2 are the pages, 3-5 the tabs' selected marks; buttons 0-2 the
        // tabs and 3 the close button.
        AttributeList attr = GetAttrList();
        for (int i = 0; i < PageCount; i++)
        {
            m_Pages[i] = attr.m_lstGameObj[i];
            m_TabSelects[i] = attr.m_lstGameObj[PageCount + i];
            m_TabBtns[i] = attr.m_lstUIButton[i];
            m_Pages[i].SetActive(false);
            UIEventListener.Get(m_TabBtns[i].gameObject).onClick = OnTabClick;
        }
        UIEventListener.Get(attr.m_lstUIButton[PageCount].gameObject).onClick = OnCloseBtnClick;
        OnEnable();
        SwitchByCache();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, SwitchByCache);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, SwitchByCache);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void SwitchByCache()
    {
        int cache = UIManager.GetCacheUIInfo();
        int page = cache >= 0 ? cache % 100 : (int)PageType.Attr;
        ShowPage(page >= 0 && page < PageCount ? page : (int)PageType.Attr);
    }

    private void ShowPage(int page)
    {
        for (int i = 0; i < PageCount; i++)
        {
            m_Pages[i].SetActive(i == page);
            UIChecker.SetActive(m_TabSelects[i], i == page);
        }
        m_CurPage = page;
        switch ((PageType)page)
        {
            case PageType.Attr:
                if (m_AttrLogic == null)
                {
                    m_AttrLogic = CheckAndAddComp<StarSoulAttrUILogic>(m_Pages[page]);
                    m_AttrLogic.MainLogic = this;
                }
                break;
            case PageType.LevelUp:
                if (m_LevelUpLogic == null)
                {
                    m_LevelUpLogic = CheckAndAddComp<StarSoulLevelUpLogic>(m_Pages[page]);
                }
                break;
            case PageType.Illusion:
                if (m_IllusionLogic == null)
                {
                    m_IllusionLogic = CheckAndAddComp<StartSoulIllusion>(m_Pages[page]);
                }
                break;
        }
        UIManager.AddCacheUIInfo(page);
    }

    private void OnTabClick(GameObject go)
    {
        for (int i = 0; i < PageCount; i++)
        {
            if (m_TabBtns[i].gameObject == go && i != m_CurPage)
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
        UIManager.CloseUI(UIInfo.StarSoulUI);
    }
}
