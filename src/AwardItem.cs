/*
 * Shows one item id in the item control with its get-path option off, and does nothing when the id
 * has no common item table row.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

public class AwardItem : ComponentBase
{
    public UIItemCtrl m_AwardItem;

    public void InitItem(int vItemId)
    {
        CItem item = new CItem();
        item.ItemId = vItemId;

        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(vItemId) == null)
        {
            return;
        }

        m_AwardItem.ChangeItem(item);
        m_AwardItem.m_ShowGetPath = false;
    }
}
