using Games.Item;

/// <summary>
/// Logic of the bag window ("UIBag"). An item action that needs the second password first parks
/// the chosen item here; once the password step is passed the handlers take it back from here.
/// </summary>
public class UIBagCtrl : ComponentBase
{
    public CItem m_curSelectCitemForLevel2PwdUnLock;
}
