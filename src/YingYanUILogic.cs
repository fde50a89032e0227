using Garrevex;

/// <summary>
/// Logic of the YingYan fight window ("YingYanRoot"): after each level the server reports the
/// levels reached (Count) with the experience and money gained so far, and the window shows them.
/// The level reached is kept for the start window, which refuses a new run from level 10 on.
/// AttributeList: labels 0 level reached, 1 experience, 2 money.
/// </summary>
public class YingYanUILogic : ComponentBase
{
    private static int m_YingYanLevel;

    private UILabel m_LevelLabel;
    private UILabel m_ExpLabel;
    private UILabel m_MoneyLabel;

    public static int GetYingYanLevel()
    {
        return m_YingYanLevel;
    }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_LevelLabel = attrList.m_lstLabel[0];
        m_ExpLabel = attrList.m_lstLabel[1];
        m_MoneyLabel = attrList.m_lstLabel[2];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, long, long>(EEventType.Event_YingYanOnLevelEnd, OnLevelEnd);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, long, long>(EEventType.Event_YingYanOnLevelEnd, OnLevelEnd);
    }

    private void OnLevelEnd(int count, long exp, long money)
    {
        m_YingYanLevel = count;
        UIManager.SetLabel(m_LevelLabel, count.ToString());
        UIManager.SetLabel(m_ExpLabel, exp.ToString());
        UIManager.SetLabel(m_MoneyLabel, money.ToString());
    }
}
