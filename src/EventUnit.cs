/*
 * Carries one event for the event queues. EventType decides which payload applies: team invites,
 * guild invites, a GuaJiTunShi reply, an activity ID or nIndexShouhu. Both invite lists are built
 * in the constructor and have no setter, so they are never null.
 */
using System.Collections.Generic;
using Garrevex;

public class EventUnit
{
    private int m_EventType;
    private List<GC_TeamInvite> m_TeamDataList;
    private List<GC_InviteGuildToPlayer_Ret> m_GuildDataList;

    public EventUnit()
    {
        m_TeamDataList = new List<GC_TeamInvite>();
        m_GuildDataList = new List<GC_InviteGuildToPlayer_Ret>();
    }

    public List<GC_TeamInvite> TeamDataList
    {
        get { return m_TeamDataList; }
    }

    public List<GC_InviteGuildToPlayer_Ret> GuildDataList
    {
        get { return m_GuildDataList; }
    }

    public GC_EquipTunSHiByGuaJi_Ret GuaJiTunShiData { set; get; }

    public int EventType
    {
        get { return m_EventType; }
        set { m_EventType = value; }
    }

    public int AcitivityID { set; get; }

    public int nIndexShouhu { set; get; }
}
