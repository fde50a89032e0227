using Garrevex;

/// <summary>
/// The marriage anniversary window (EUIType.UIMarriageAnniversary), opened by the spouse page's
/// anniversary button (MarryFriendUI.OnClickJiNianRi); UIManager binds it to the window by name.
/// No table or data of the code tells its content.
/// AttributeList: button 0 close.
/// </summary>
public class MarryJiNianRi : ComponentBase
{
    public override void Awake()
    {
        EventDelegate.Set(GetAttrList().m_lstUIButton[0].onClick, OnCloseClick);
    }

    private void OnCloseClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(EUIType.UIMarriageAnniversary);
    }
}
