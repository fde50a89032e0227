using Garrevex;

/// <summary>
/// The offline competition's end (UIInfo.OfflineCompetitionResultPanel). GC_ArenaPKEnd_RetHandler
/// opens it with no data; it shows the player's rank as the last GC_Arena_Ret left it.
/// AttributeList: labels 0 rank; buttons 0 close.
/// </summary>
public class OfflineCompetitionResultPanel : ComponentBase
{
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        attrList.m_lstLabel[0].text = GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank.ToString();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.OfflineCompetitionResultPanel);
    }
}
