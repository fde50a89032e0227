using Garrevex;

/// <summary>
/// The wedding guest management window ("BinKeGuanLi"): the counts of invited guests and of
/// applicants, from the marry info in PlayerData. GC_UpdateMarryBinKeInfo tells the open window
/// that the lists changed, and it shows them again.
/// Widgets from the window's AttributeList: labels 0 guest count, 1 applicant count.
/// </summary>
public class BinKeGuanLi : ComponentBase
{
    private static BinKeGuanLi m_Instance;

    /// <summary>The open window, null while it is closed.</summary>
    public static BinKeGuanLi Instance
    {
        get { return m_Instance; }
    }

    private UILabel m_BinKeCountLabel;
    private UILabel m_ApplyCountLabel;

    /// <summary>Ret_Type of the last change the server reported (0 before any).</summary>
    public int LastChangeType { get; private set; }

    public override void Awake()
    {
        m_Instance = this;
        AttributeList attrs = GetAttrList();
        if (attrs != null)
        {
            m_BinKeCountLabel = attrs.m_lstLabel[0];
            m_ApplyCountLabel = attrs.m_lstLabel[1];
        }
    }

    public override void OnEnable()
    {
        m_Instance = this;
        UpdateLists();
    }

    public override void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    public void OnBinKeInfoChange(int nRetType)
    {
        LastChangeType = nRetType;
        UpdateLists();
    }

    private void UpdateLists()
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (m_BinKeCountLabel != null)
        {
            m_BinKeCountLabel.text = (playerData.MarryBinKeList != null ? playerData.MarryBinKeList.Count : 0).ToString();
        }
        if (m_ApplyCountLabel != null)
        {
            m_ApplyCountLabel.text = (playerData.MarryApplyList != null ? playerData.MarryApplyList.Count : 0).ToString();
        }
    }
}
