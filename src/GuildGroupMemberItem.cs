/*
 * Fills one guild member row for a group list: Awake binds the labels and icon from AttributeList
 * slots and attaches a drag component that clones the row and moves only horizontally.
 * SetGuildGroupMemberItem copies the member's data into properties, then writes each label with a
 * color tag chosen by online state.
 */
using UnityEngine;
using Garrevex;

/// <summary>
/// 帮会小队信息单项
/// </summary>
public class GuildGroupMemberItem : ComponentBase
{
    public UISprite m_MenPaiIcon;
    /// <summary>
    /// Color tags prefixed to every label; GetOnlineColor picks between them.
    /// </summary>
    string normalColor = "[1C2832]";
    string unOnlineColor = "[7b848b]";
    public long m_GroupMemberId = 0;
    private GameObject mLastClickedApplyMember;
    public int IsSelect { get; set; }
    public int GroupId { get; set; }
    public long GroupMemberId { get; set; }
    public string Name { get; set; }
    public int BigRealm { get; set; }
    public int SmallRealm { get; set; }
    public int Level { get; set; }
    public int MenPai { get; set; }
    public int MemberPosition { get; set; }
    //转职等级
    public int ChangeJobLevel { get; set; }
    //UI组件变量
    public UILabel m_NameLabel;
    public UILabel m_Realm;
    public UILabel m_Level;
    public UILabel m_MenPai;
    public UILabel m_Position;
    /// <summary>
    /// 获得在线状态颜色
    /// </summary>
    /// <param name="isOnline"></param>
    /// <returns></returns>
    private string GetOnlineColor(bool isOnline)
    {
        if(isOnline)
        {
            return normalColor;
        }
        return unOnlineColor;
    }
    /// <summary>
    /// 绑定组件
    /// </summary>
    public override void Awake()
    {
        // Slot order 0 to 5 in the prefab's AttributeList must match the fields assigned here.
        AttributeList data = transform.GetComponent<AttributeList>();
        m_MenPaiIcon = data.m_lstGameObj[0].GetComponent<UISprite>();
        m_NameLabel = data.m_lstGameObj[1].GetComponent<UILabel>();
        m_Realm = data.m_lstGameObj[2].GetComponent<UILabel>();
        m_Level = data.m_lstGameObj[3].GetComponent<UILabel>();
        m_MenPai = data.m_lstGameObj[4].GetComponent<UILabel>();
        m_Position = data.m_lstGameObj[5].GetComponent<UILabel>();
        // Dragging creates a clone and is limited to the horizontal axis.
        GuildGroupMemDrag src = this.gameObject.AddComponent<GuildGroupMemDrag>();
        src.restriction = UIDragDropItem.Restriction.Horizontal;
        src.cloneOnDrag = true;
        src.interactable = true;
    }

    /// <summary>
    /// 设置小队信息单项成员
    /// </summary>
    /// <param name="item"></param>
    public void SetGuildGroupMemberItem(WELTATROGuildMember item)
    {
        // Computed once so every label of the row uses the same color.
        string onlineColor = GetOnlineColor(item.IsOnline);
        m_GroupMemberId = item.CharGuid;
        Name = item.CharName;
        BigRealm = item.RealmBigLevel;
        SmallRealm = item.RealmSmallLevel;
        Level = item.CharLevel;
        MenPai = item.MenPai;
        MemberPosition = item.GuildPosition;
        GroupId = item.GroupId;
        ChangeJobLevel = item.ChangeJobLevel;

        // Icon name depends on both MenPai and online state.
        m_MenPaiIcon.spriteName = GuildChooseTabUI.GetMenPaiIconName(MenPai, item.IsOnline);
        m_NameLabel.text = onlineColor + Name;
        m_Realm.text = onlineColor + GetRealmName(BigRealm, SmallRealm);
        m_Level.text = onlineColor + Level.ToString();
        // Name lookup key is MenPai plus ChangeJobLevel.
        m_MenPai.text = onlineColor + GuildManager.GetMenPaiName(MenPai + ChangeJobLevel);
        m_Position.text = onlineColor + GetPositionName(MemberPosition, GroupId);//帮会职务名   
    }

    /// <summary>
    /// 获取帮会职务名
    /// </summary>
    /// <param name="position"></param>
    /// <param name="groupId"></param>
    /// <returns></returns>
    private string GetPositionName(int position, int groupId)
    {
        // Stays null when the permission row is missing; concatenating it with the color tag then
        // gives just the tag.
        string positionName = null;
        Tab_GuildPermission m_Tab_GuildPermission = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);
        if (m_Tab_GuildPermission == null)
        {
            LogModule.ErrorLog("未找到，職位是否正確");
        }
        else
        {
            positionName = m_Tab_GuildPermission.Name;
            // Positions 5 and 4 get the group id between two dictionary strings, placed before the
            // position name.
            if(position == 5 || position == 4)
            {
                positionName = StrDictionary.GetClientDictionaryString(1663089) + groupId.ToString() + 
                    StrDictionary.GetClientDictionaryString(1663090) + positionName;
            }
        }
        return positionName;
    }

    /// <summary>
    /// 获取境界名字
    /// </summary>
    /// <param name="bigLevel"></param>
    /// <param name="smallLevel"></param>
    /// <returns></returns>
    private string GetRealmName(int bigLevel, int smallLevel)
    {
        string realmName = null;
        // Only the big level picks the name.
        Tab_AdvancedBase advanceData = RealmData.GetAdvancedDataByLevel((eBigLevel)bigLevel);
        if (advanceData != null)
        {
            realmName = advanceData.Name;
        }
        else
        {
            LogModule.ErrorLog("未能成功獲取境界名字");
        }
        return realmName;
    }

    /// <summary>
    /// 处理点击成员
    /// </summary>
    public void GuildMemberItemBtnOnClick()
    {
    }

    /// <summary>
    /// 刷新好友消息
    /// </summary>
    private void UpdateMessage()
    {
        // Fires Event_UpdateFriendMessage for its listeners.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriendMessage);
    }
}
