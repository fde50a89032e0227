using UnityEngine;
using Garrevex;

/// <summary>
/// The PvP final window. When a final copy scene ends in a win, CopySceneEndData hands the win to
/// ShowWinPanel, which shows the open window's win panel.
/// </summary>
public class PvpFinalUILogic : ComponentBase
{
    public static PvpFinalUILogic Instance;

    private GameObject m_WinPanel;

    public override void Awake()
    {
        Instance = this;
        Transform winTrans = transform.Find("WinPanel");
        if (winTrans != null)
        {
            m_WinPanel = winTrans.gameObject;
            m_WinPanel.SetActive(false);
        }
    }

    public override void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public static void ShowWinPanel()
    {
        if (Instance != null && Instance.m_WinPanel != null)
        {
            Instance.m_WinPanel.SetActive(true);
        }
    }
}
