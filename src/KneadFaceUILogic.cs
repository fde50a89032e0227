/// <summary>
/// Logic of the face-kneading window ("KneadFaceRoot"). While its picture-quality setting panel is
/// up, the back key closes that panel (Event_CloseQualitySetPanel) instead of the window.
/// </summary>
public class KneadFaceUILogic : ComponentBase
{
    public static bool IsShowingQualitySetPanel;

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseQualitySetPanel, OnCloseQualitySetPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseQualitySetPanel, OnCloseQualitySetPanel);
        IsShowingQualitySetPanel = false;
    }

    private void OnCloseQualitySetPanel()
    {
        IsShowingQualitySetPanel = false;
    }
}
