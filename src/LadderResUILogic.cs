using Garrevex;

/// <summary>
/// The ladder's final result (EUIID.UI_TianTi_Result). LadderSmallResUILogic opens it once the
/// match is decided and hands it a GC_CopySceneEnd through Event_ShowLadderEndUI, whose
/// CopySceneParam is the result code (0 draw, 1 win, 2 lose), shown with the round panel's texts
/// (2003110 + code).
/// AttributeList: labels 0 result; buttons 0 close.
/// </summary>
public class LadderResUILogic : ComponentBase
{
    private UILabel m_ResultLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ResultLabel = attrList.m_lstLabel[0];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_ShowLadderEndUI, ShowResult);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_ShowLadderEndUI, ShowResult);
    }

    private void ShowResult(GC_CopySceneEnd msg)
    {
        m_ResultLabel.text = StrDictionary.GetClientDictionaryString(2003110 + msg.CopySceneParam);
        // The match is over: the matching state ends and the match panel puts its match button back.
        GameManager.gameManager.IsLadderMatch = false;
        CEventManager.Instance.FireEvent(EEventType.Event_LadderMatchTimeOut);
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(EUIID.UI_TianTi_Result);
    }
}
