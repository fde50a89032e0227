using Garrevex;
using UnityEngine;

/// <summary>
/// 青玄战场 page of the mission/team short-cut panel (scene 1650): the player's gathering counts and,
/// on its 毁灭 (boss) sub-panel, the red and blue camps' damage on the battlefield boss.
/// </summary>
public class QingXuanShortCut : ComponentBase
{
    private GameObject m_HuiMiePanel;
    private UILabel m_LabCollect;
    private UILabel m_LabSeniorCollect;
    private UILabel m_LabRedDamage;
    private UILabel m_LabBlueDamage;

    public override void Awake()
    {
        // Object 0 of the AttributeList is the 毁灭 sub-panel; labels 0 to 3 are the daily and
        // limited gathering counts and the red and blue damage.
        AttributeList attr = GetAttrList();
        m_HuiMiePanel = attr.m_lstGameObj[0];
        m_LabCollect = attr.m_lstLabel[0];
        m_LabSeniorCollect = attr.m_lstLabel[1];
        m_LabRedDamage = attr.m_lstLabel[2];
        m_LabBlueDamage = attr.m_lstLabel[3];
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_GC_BattlefieldCampData, UpdateCollect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateWorldBossDamage, UpdateDamage);
        UpdateCollect();
        UpdateDamage(-1);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GC_BattlefieldCampData, UpdateCollect);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateWorldBossDamage, UpdateDamage);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Back from the damage view of the short-cut panel: shows the 毁灭 sub-panel with fresh values.
    /// </summary>
    public void ShowHuiMiePanel()
    {
        m_HuiMiePanel.SetActive(true);
        UpdateDamage(-1);
    }

    private void UpdateCollect()
    {
        CSQingXuanData data = GameManager.gameManager.PlayerDataPool.CSQingXuanData;
        m_LabCollect.text = StrDictionary.GetClientDictionaryString(30008010, data.CollectNum, data.MaxNumColllect);
        m_LabSeniorCollect.text = StrDictionary.GetClientDictionaryString(30008010, data.SeniorCollectNum, data.MaxNumSeniorCollect);
    }

    private void UpdateDamage(int nWorldBossId)
    {
        CSQingXuanData data = GameManager.gameManager.PlayerDataPool.CSQingXuanData;
        m_LabRedDamage.text = data.RedDamage.ToString();
        m_LabBlueDamage.text = data.BlueDamage.ToString();
    }
}
