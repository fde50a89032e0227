using Garrevex;
using UnityEngine;

/// <summary>
/// The board over the player's own star soul: its name and its owner line.
/// </summary>
public class StarSoulHeadInfo : BaseHeadInfo
{
    /// <summary>Dictionary entry that makes the owner line from the owner's name.</summary>
    private const int OWNER_LINE_DICTIONARY_ID = 43001019;

    public BillBoard m_BillBoard;
    private UILabel m_LabelName;
    private UILabel m_OwnerName;
    private AttributeList m_AttriList;

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    private void InitAttr()
    {
        if (m_AttriList != null)
        {
            return;
        }
        m_AttriList = GetAttrList();
        if (m_AttriList != null)
        {
            m_LabelName = m_AttriList.m_lstLabel[0];
            m_OwnerName = m_AttriList.m_lstLabel[1];
        }
    }

    /// <summary>Name and owner line; bXingHun marks a xing hun's board, which reads the same.</summary>
    public void InitHeadInfo(string strName, string strOwner, bool bXingHun)
    {
        InitAttr();
        UIManager.SetLabel(m_LabelName, strName);
        UIManager.SetLabel(m_OwnerName, StrDictionary.GetClientDictionaryString(OWNER_LINE_DICTIONARY_ID, strOwner));
    }
}
