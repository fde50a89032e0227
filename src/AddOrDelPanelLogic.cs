using Garrevex;

/// <summary>
/// Logic of the "AddOrDelFriendPanel" window (好友: adding or removing a friend), which
/// FriendManager.PreAddOrDelFriend opens (UIInfo.GuildAddFriendPanel) and fills through
/// Event_AddOrDelPanel (name, school, level, guid, add or delete, sex): it shows the name and the
/// level, and its confirm button adds the player as a friend or deletes the friend, then closes.
/// AttributeList: labels 0 name, 1 level; buttons 0 confirm, 1 close.
/// </summary>
public class AddOrDelPanelLogic : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private long m_Guid;
    private bool m_bAdd;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_LevelLabel = attrList.m_lstLabel[1];
        EventDelegate.Set(attrList.m_lstUIButton[0].onClick, OnConfirmBtnClick);
        EventDelegate.Set(attrList.m_lstUIButton[1].onClick, OnCloseBtnClick);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<string, int, int, long, bool, int>(EEventType.Event_AddOrDelPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<string, int, int, long, bool, int>(EEventType.Event_AddOrDelPanel, Init);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void Init(string strName, int nMenPai, int nLevel, long lGuid, bool bAddOrDel, int nSex)
    {
        m_Guid = lGuid;
        m_bAdd = bAddOrDel;
        m_NameLabel.text = strName;
        m_LevelLabel.text = Utils.GetLvlString(nLevel);
    }

    private void OnConfirmBtnClick()
    {
        if (m_bAdd)
        {
            GameManager.gameManager.FriendManager.AddFriend(m_Guid);
        }
        else
        {
            GameManager.gameManager.FriendManager.DelFriend(2, m_Guid);
        }
        OnCloseBtnClick();
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.GuildAddFriendPanel);
    }
}
