using Garrevex;
using UnityEngine;

/// <summary>
/// The team member's prompt to follow the leader into a copy scene ("GoToCopySceneUI"): accept or
/// refuse goes back to the server (CG_ReturnGoToCopyScene) and closes the prompt.
/// </summary>
public class GoToCopySceneUILogic : ComponentBase
{
    public override void Awake()
    {
        UIEventListener.Get(transform.Find("OKBtn").gameObject).onClick = OnOKBtnClick;
        UIEventListener.Get(transform.Find("CancelBtn").gameObject).onClick = OnCancelBtnClick;
    }

    /// <summary>
    /// The UI-open callback; param[0] is the server's Param1. The prompt answers for the whole
    /// team's entry, so nothing of it is kept.
    /// </summary>
    public static void OnOpenUI(bool bSucc, object[] param)
    {
    }

    private void OnOKBtnClick(GameObject go)
    {
        GameManager.gameManager.TeamManager.ReturnGoToCopyScene(true);
        UIManager.CloseUI(UIInfo.GoToCopySceneUI);
    }

    private void OnCancelBtnClick(GameObject go)
    {
        GameManager.gameManager.TeamManager.ReturnGoToCopyScene(false);
        UIManager.CloseUI(UIInfo.GoToCopySceneUI);
    }
}
