using Garrevex;

/// <summary>
/// Logic of the other-world (cross-server) window ("WorldServerUI"): one page a tab, the page to
/// show named by the number the openers pass (chat links, item buttons, activities), which comes
/// to the window as Event_OnOpenWorldServerUI.
/// AttributeList: objects are the pages by tab number; buttons 0 close.
/// </summary>
public class WorldServerUIControlcs : ComponentBase
{
    private AttributeList m_AttrList;

    /// <summary>param[0] the tab to show.</summary>
    public static void OnOpenUI(bool bSucc, object[] param)
    {
        if (!bSucc || param == null || param.Length < 1)
        {
            return;
        }
        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnOpenWorldServerUI, (int)param[0]);
    }

    public override void Awake()
    {
        m_AttrList = GetAttrList();
        if (m_AttrList.m_lstUIButton.Count > 0)
        {
            m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnOpenWorldServerUI, ShowTab);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnOpenWorldServerUI, ShowTab);
    }

    // A number without a page leaves the pages as they are.
    private void ShowTab(int tab)
    {
        if (tab < 0 || tab >= m_AttrList.m_lstGameObj.Count)
        {
            return;
        }
        for (int i = 0; i < m_AttrList.m_lstGameObj.Count; i++)
        {
            m_AttrList.m_lstGameObj[i].SetActive(i == tab);
        }
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.WorldServerUI);
    }
}
