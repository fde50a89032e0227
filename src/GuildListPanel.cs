using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the guild window "GuildUI" (EUIID.EUID_Guild, and EUID_GuildListPanel, which the guild
/// button opens for a player without a guild). Opening it asks the server for the list of all
/// guilds (GC_GetAllGuildData_Ret keeps it in GuildManager, where applying and searching look guilds
/// up, and shows it here: one row a guild, whose button applies, hidden once applied and on the player's own guild). Once the
/// player's own guild has come (GC_GetAllGuildMembersData_Ret, which opens this window) it shows its
/// info and one GuildMemberItem row a member.
/// AttributeList: labels 0-3 the guild's name, level, member count and notice; objects 0-1 the
/// member grid and row, 2-3 the guild list grid and row (its labels 0-1 name and level, button 0
/// apply); button 0 close.
/// </summary>
public class GuildListPanel : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private UILabel m_MemberCountLabel;
    private UILabel m_DescLabel;
    private GameObject m_MemberGrid;
    private GameObject m_MemberItem;
    private GameObject m_GuildGrid;
    private GameObject m_GuildItem;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_NameLabel = attr.m_lstLabel[0];
        m_LevelLabel = attr.m_lstLabel[1];
        m_MemberCountLabel = attr.m_lstLabel[2];
        m_DescLabel = attr.m_lstLabel[3];
        m_MemberGrid = attr.m_lstGameObj[0];
        m_MemberItem = attr.m_lstGameObj[1];
        m_GuildGrid = attr.m_lstGameObj[2];
        m_GuildItem = attr.m_lstGameObj[3];
        m_MemberItem.SetActive(false);
        m_GuildItem.SetActive(false);
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseClick));
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_GuildMemberItemClickedGameobject, OnMemberItemClicked);

        ShowGuild();
        NetworkSystem.Instance.SendMessage(new CG_GetAllGuildData());
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_GuildMemberItemClickedGameobject, OnMemberItemClicked);
    }

    /// <summary>
    /// A member row's click (GuildMemberItem) marks that row alone; the member tip's closing (null) clears the marks.
    /// </summary>
    private void OnMemberItemClicked(GameObject item)
    {
        for (int i = 0; i < m_MemberGrid.transform.childCount; i++)
        {
            Transform row = m_MemberGrid.transform.GetChild(i);
            row.Find("SelectIcon").gameObject.SetActive(row.gameObject == item);
        }
    }

    /// <summary>The open guild window, if any, redraws its guild (a member answer changed it).</summary>
    public static void ShowOpenGuild()
    {
        GameObject window = UIManager.GetUIByUIInfo((int)EUIID.EUID_Guild);
        if (window != null)
        {
            ComponentFactory.Inst.GetComponent<GuildListPanel>(window).ShowGuild();
        }
    }

    /// <summary>
    /// The player's guild: its info and its members (none before the members have come).
    /// </summary>
    public void ShowGuild()
    {
        GuildMemberUnit guild = GameManager.gameManager.GuildManager.CurGuild;
        List<WELTATROGuildMember> members = guild != null ? guild.GuildMemberDataList : new List<WELTATROGuildMember>();
        if (guild != null)
        {
            m_NameLabel.text = guild.GuildName;
            m_LevelLabel.text = guild.GuildLevel.ToString();
            m_MemberCountLabel.text = members.Count.ToString();
            m_DescLabel.text = guild.GuildDesc;
        }
        for (int i = 0; i < members.Count; i++)
        {
            GameObject row = UITool.GetOrCreateGo(i, m_MemberGrid.transform, m_MemberItem);
            // GuildMemberItem's click reads the member's guid from the row's name and its index
            // from the row's "Idx" label.
            row.name = members[i].CharGuid.ToString();
            row.transform.Find("Idx").GetComponent<UILabel>().text = i.ToString();
            CheckAndAddComp<GuildMemberItem>(row).SetGuildListItem(members[i]);
        }
        UITool.SetChildActiveFalse(members.Count, m_MemberGrid.transform);
        m_MemberGrid.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// The guilds of GC_GetAllGuildData_Ret.
    /// </summary>
    public void ShowGuildList()
    {
        List<GuildMemberUnit> guilds = GameManager.gameManager.GuildManager.GetGuilds();
        for (int i = 0; i < guilds.Count; i++)
        {
            GameObject row = UITool.GetOrCreateGo(i, m_GuildGrid.transform, m_GuildItem);
            row.name = guilds[i].GuildGuidId.ToString();
            AttributeList attr = row.GetComponent<AttributeList>();
            attr.m_lstLabel[0].text = guilds[i].GuildName;
            attr.m_lstLabel[1].text = guilds[i].GuildLevel.ToString();
            long guildId = guilds[i].GuildGuidId;
            UIEventListener.Get(attr.m_lstUIButton[0].gameObject).onClick = delegate(GameObject go) { Apply(guildId); };
            // A guild applied to (PlayerData.ApplyGuildId, kept by the apply answers) is marked: no apply button; nor has the player's own guild.
            attr.m_lstUIButton[0].gameObject.SetActive(!GameManager.gameManager.PlayerDataPool.ApplyGuildId.Contains(guildId) && guildId != GameManager.gameManager.PlayerDataPool.GuildId);
        }
        UITool.SetChildActiveFalse(guilds.Count, m_GuildGrid.transform);
        m_GuildGrid.GetComponent<UIGrid>().Reposition();
    }


    private void Apply(long guildId)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_ApplyPlayerGuild ask = new CG_ApplyPlayerGuild();
        ask.GuildId = guildId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnCloseClick()
    {
        UIManager.CloseUI((int)EUIID.EUID_Guild);
    }
}
