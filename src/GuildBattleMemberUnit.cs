/*
 * Holds one guild battle member row: Awake binds the name and position labels from the
 * AttributeList, and SetGuildBattleMember stores the member guid that GetMemberGuid later returns.
 */
using UnityEngine;
using Garrevex;

public class GuildBattleMemberUnit : ComponentBase
{
    public UILabel m_NameLabel;
    public UILabel m_PositionLabel;

    private long m_MemberGuid;
    public override void Awake()
    {
        AttributeList mAtt = transform.GetComponent<AttributeList>();
        // GameObject slots 0 and 1 must each carry a UILabel component.
        m_NameLabel = mAtt.m_lstGameObj[0].GetComponent<UILabel>();
        m_PositionLabel = mAtt.m_lstGameObj[1].GetComponent<UILabel>();
    }
    /// <summary>
    /// The position label is cleared when the permission id has no table entry.
    /// </summary>
    public void SetGuildBattleMember(string name, int position, long guid)
    {
        m_NameLabel.text = name;
        // The position value is used as a Tab_GuildPermission id, and that entry's Name is shown.
        Tab_GuildPermission item = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);
        if( item != null)
        { 
            m_PositionLabel.text = item.Name;
        }
        else
        {
            m_PositionLabel.text = string.Empty;
        }
        m_MemberGuid = guid;
    }
    public long GetMemberGuid()
    {
        return m_MemberGuid;
    }
}
