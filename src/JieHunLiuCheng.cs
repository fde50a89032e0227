using Garrevex;

/// <summary>
/// The wedding flow window (EUIType.UIPopWedding), opened by the spouse page's wedding flow button
/// (MarryFriendUI.OnClickJieHunLiuCheng); UIManager binds it to the window by name. Its steps are
/// the prefab's own; the code reads no table or data for it.
/// AttributeList: button 0 close.
/// </summary>
public class JieHunLiuCheng : ComponentBase
{
    public override void Awake()
    {
        EventDelegate.Set(GetAttrList().m_lstUIButton[0].onClick, OnCloseClick);
    }

    private void OnCloseClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(EUIType.UIPopWedding);
    }
}
