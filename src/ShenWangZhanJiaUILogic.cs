using System;

/// <summary>
/// Logic of the "ShenWangZhanJiaPanel" window (shen wang battle armour), which UIManager binds to the prefab by name. Only the
/// history page is joined: the season tip's history button fires Event_ShowZhanJiaHistroyPanel with the piece's season.
/// </summary>
public class ShenWangZhanJiaUILogic : ComponentBase
{
    private ZhanJiaHistroyPanel m_HistroyPanel;

    public override void Awake()
    {
        m_HistroyPanel = CheckAndAddComp<ZhanJiaHistroyPanel>(GetAttrList().m_lstGameObj[0]);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowZhanJiaHistroyPanel, new Action<int>(ShowHistroyPanel));
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowZhanJiaHistroyPanel, new Action<int>(ShowHistroyPanel));
    }

    private void ShowHistroyPanel(int seasonId)
    {
        m_HistroyPanel.gameObject.SetActive(true);
        m_HistroyPanel.InitSeasonList(seasonId);
    }
}
