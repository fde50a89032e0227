using UnityEngine;
using Garrevex;

/// <summary>
/// The offline competition copy scene's end (UIInfo.OfflineCompetitionPanel, row
/// OfflineCompetitionCopySceneEndPanel). CopySceneEndData opens it at the end of copy scene 57 and
/// hands it the GC_CopySceneEnd through Event_OfflineCompetitionEndPanel; it shows won or lost
/// with the ladder's result texts (2003111 win, 2003112 lose).
/// AttributeList: labels 0 result; buttons 0 close.
/// </summary>
public class OfflineCompetitionCopySceneEndPanel : ComponentBase
{
    private UILabel m_ResultLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ResultLabel = attrList.m_lstLabel[0];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_OfflineCompetitionEndPanel, ShowResult);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_OfflineCompetitionEndPanel, ShowResult);
    }

    private void ShowResult(GC_CopySceneEnd msg)
    {
        m_ResultLabel.text = StrDictionary.GetClientDictionaryString(msg.IsSuccess ? 2003111 : 2003112);
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.OfflineCompetitionPanel);
    }
}
