using Games.Item;
using UnityEngine;

/// <summary>
/// One reward cell of the activity pop tip: the item (child "SquareItemBig") with its tips on click.
/// </summary>
public class ActivityGiftItem : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;

    public void InitItem(int nItemId)
    {
        if (m_ItemCtrl == null)
        {
            Transform itemTrans = transform.Find("SquareItemBig");
            if (itemTrans == null)
            {
                return;
            }
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(itemTrans.gameObject);
        }
        CItem item = new CItem();
        item.ItemId = nItemId;
        item.ItemCount = 1;
        m_ItemCtrl.ChangeItem(item);
    }
}
