using Garrevex;

/// <summary>
/// Daily and guild round pages of the mission screen. One class serves both: Init gives the page
/// type and the round config (ERound_Id) whose current mission it shows. With no round mission held,
/// the info panel shows the round's accept state itself.
/// </summary>
public class MissionLogic_Round : MissionLogic_Base
{
    private ERound_Id m_RoundId;
    // Tab_MissionBase.MissionType of this page's round missions, as MissionLogic passes it.
    private int m_nMissionType;

    public ERound_Id RoundId
    {
        get { return m_RoundId; }
    }

    public void Init(MissionType eMissionType, int nMissionType, ERound_Id eRoundId)
    {
        MissionType = eMissionType;
        m_nMissionType = nMissionType;
        m_RoundId = eRoundId;
        if (m_MissionInfos != null)
        {
            UpdateMissionInfo();
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
        if (m_MissionInfos != null)
        {
            UpdateMissionInfo();
        }
    }

    protected override void UpdateMissionInfo()
    {
        if (m_MissionInfos == null)
        {
            return;
        }
        SetCurrentMission(GameManager.gameManager.MissionManager.GetRoundMission((int)m_RoundId));
        ResetMission();
    }

    /// <summary>
    /// Called when another page is shown. The round page loads no effect of its own; the info
    /// panel's button effects stay with the info panel.
    /// </summary>
    public void UnLoadEffct()
    {
    }
}
