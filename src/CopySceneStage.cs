using Garrevex;
using UnityEngine;

/// <summary>
/// Copy scene tab of the mission/team shortcut: the title and description of the current stage,
/// from the stage table row CopySceneId * 100 + CopySceneStage, refreshed whenever the stage
/// data is synced. It also holds the stage panels of copy scenes that have their own: the stage change
/// (Event_ConversionsCsStage, from GC_ExpCSUI type 1 or GC_SynCsData_Ask) shows or hides the Exp copy
/// scene's (702) ExpCopySceneStageUILogic, which fills its stage, kills and exp from the synced
/// ExpCSData when it is shown and after each sync while it shows.
/// </summary>
public class CopySceneStage : ComponentBase
{
    private UILabel m_Title;
    private UILabel m_Desc;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Title = attrList.m_lstLabel[0];
        m_Desc = attrList.m_lstLabel[1];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateStage);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ConversionsCsStage, ConversionsStage);
        UpdateStage();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateStage);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ConversionsCsStage, ConversionsStage);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdateStage()
    {
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        Tab_CopySceneStageDic tabStage = DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(pool.CopySceneId * 100 + pool.CopySceneStage);
        // Without a stage row the labels keep what the tab's other stage panel wrote: the tower's
        // TowerStagePanel shares them and fills them only when the copy scene starts.
        if (tabStage == null)
        {
            return;
        }
        m_Title.text = tabStage.Titils;
        // The first copy scene parameter fills the description's count, 0 without parameters,
        // as in the coin copy scene.
        int nParam = pool.CopySceneParam.Count != 0 ? pool.CopySceneParam[0] : 0;
        m_Desc.text = StrDictionary.GetClientDictionaryString(tabStage.StageDic, nParam);
    }

    private void ConversionsStage(bool bShow)
    {
        if (GameManager.gameManager.PlayerDataPool.CopySceneId != 702)
        {
            return;
        }
        GameObject expStage = transform.Find("ExpCopySceneStage").gameObject;
        CheckAndAddComp<ExpCopySceneStageUILogic>(expStage);
        expStage.SetActive(bShow);
    }
}
