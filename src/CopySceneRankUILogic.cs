using Garrevex;
using UnityEngine;

/// <summary>
/// The activity area that replaces the minimap in copy scenes and guild activities. Each Init
/// shows one page and hides the others: MarryInfo (marriage scene), CSRank (a copy scene, titled
/// with its name), GBRank (guild battle), BossScene, GuildDefence, GuildRefineForce, GuildDinner.
/// The pages are the children of those names; a page fills itself from its scene's data, the
/// GuildRefineForce page through its stage logic (GuildRefineForceStageUILogic), the GuildDefence
/// page through its battle logic (GuildDefenceBattleLogic).
/// </summary>
public class CopySceneRankUILogic : ComponentBase
{
    private GameObject m_MarryInfo;
    private GameObject m_CSRank;
    private UILabel m_CSRankTitle;
    private GameObject m_GBRank;
    private GameObject m_BossScene;
    private GameObject m_GuildDefence;
    private GameObject m_GuildRefineForce;
    private GameObject m_GuildDinner;
    private bool m_bInited;

    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_MarryInfo = transform.Find("MarryInfo").gameObject;
        m_CSRank = transform.Find("CSRank").gameObject;
        m_CSRankTitle = transform.Find("CSRank/Title").GetComponent<UILabel>();
        m_GBRank = transform.Find("GBRank").gameObject;
        m_BossScene = transform.Find("BossScene").gameObject;
        m_GuildDefence = transform.Find("GuildDefence").gameObject;
        m_GuildRefineForce = transform.Find("GuildRefineForce").gameObject;
        m_GuildDinner = transform.Find("GuildDinner").gameObject;
    }

    public override void Awake()
    {
        InitInspector();
    }

    private void ShowPage(GameObject page)
    {
        InitInspector();
        m_MarryInfo.SetActive(page == m_MarryInfo);
        m_CSRank.SetActive(page == m_CSRank);
        m_GBRank.SetActive(page == m_GBRank);
        m_BossScene.SetActive(page == m_BossScene);
        m_GuildDefence.SetActive(page == m_GuildDefence);
        m_GuildRefineForce.SetActive(page == m_GuildRefineForce);
        m_GuildDinner.SetActive(page == m_GuildDinner);
    }

    public void InitMarryInfo()
    {
        ShowPage(m_MarryInfo);
    }

    public void InitCSRankUI(int nCopySceneId)
    {
        ShowPage(m_CSRank);
        Tab_CopySceneLimit tab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(nCopySceneId);
        m_CSRankTitle.text = tab != null ? tab.Name : "";
    }

    public void InitGBRankUI()
    {
        ShowPage(m_GBRank);
    }

    public void InitBossScenePanel()
    {
        ShowPage(m_BossScene);
    }

    public void InitGuildDefenceUI()
    {
        ShowPage(m_GuildDefence);
        CheckAndAddComp<GuildDefenceBattleLogic>(m_GuildDefence);
    }

    public void InitGuildRefineForceUI()
    {
        ShowPage(m_GuildRefineForce);
        CheckAndAddComp<GuildRefineForceStageUILogic>(m_GuildRefineForce);
    }

    public void InitGuildDinnerUI()
    {
        ShowPage(m_GuildDinner);
    }
}
