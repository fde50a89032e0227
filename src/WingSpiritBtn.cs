using Games.Item;
using Garrevex;

/// <summary>
/// One spirit of the wing panel's spirit list (Tab_PetSoulStone rows of type 4), shown as the
/// item slot of the spirit's item (the button prefab is an item slot, nodes as in UIItemCtrl).
/// </summary>
public class WingSpiritBtn : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;

    public Tab_PetSoulStone SoulStone { get; private set; }

    public void InitWingSpiritItem(Tab_PetSoulStone soulStone)
    {
        SoulStone = soulStone;
        if (m_ItemCtrl == null)
        {
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObject);
        }
        CItem item = null;
        if (soulStone != null)
        {
            item = new CItem();
            item.ItemId = soulStone.ItemID;
        }
        m_ItemCtrl.ChangeItem(item);
        m_ItemCtrl.SetCountLabel(string.Empty);
    }
}
