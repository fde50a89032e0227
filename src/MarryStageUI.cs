using UnityEngine;

/// <summary>
/// The wedding part of the mission/team side panel (scene 116): the two newlyweds, the guest
/// limit, the scene's heat value and whether the bowing ceremony (拜堂) has taken place. It redraws
/// from PlayerData whenever the wedding handlers fire Event_OpenMarrySceneUI.
/// </summary>
public class MarryStageUI : ComponentBase
{
    private UILabel m_XinRenName1;
    private UILabel m_XinRenName2;
    private UILabel m_PeopleMaxNum;
    private UILabel m_SceneValue;
    private GameObject m_BaiTangObj;

    public override void Awake()
    {
        m_XinRenName1 = transform.Find("MarryInfo/XinRen1/Name").GetComponent<UILabel>();
        m_XinRenName2 = transform.Find("MarryInfo/XinRen2/Name").GetComponent<UILabel>();
        m_PeopleMaxNum = transform.Find("MarryInfo/PeopleMaxNum").GetComponent<UILabel>();
        m_SceneValue = transform.Find("MarryInfo/SceneValue").GetComponent<UILabel>();
        m_BaiTangObj = transform.Find("MarryInfo/BaiTang").gameObject;
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMarrySceneUI, UpdateInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMarrySceneUI, UpdateInfo);
    }

    /// <summary>
    /// bEnterScene is true when the scene's view is set up on entering and false when the player
    /// opens the part with its button; both draw the same data.
    /// </summary>
    public void OnShow(bool bEnterScene)
    {
        UpdateInfo();
    }

    private void UpdateInfo()
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        m_XinRenName1.text = playerData.XinRen_1 != null ? playerData.XinRen_1.Name : string.Empty;
        m_XinRenName2.text = playerData.XinRen_2 != null ? playerData.XinRen_2.Name : string.Empty;
        m_PeopleMaxNum.text = playerData.HunLiPeopleMaxNum.ToString();
        m_SceneValue.text = playerData.MarrySceneValue.ToString();
        m_BaiTangObj.SetActive(playerData.MarryBaiTang);
    }
}
