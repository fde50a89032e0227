using System.Collections.Generic;

/// <summary>
/// Owner of the floating attribute and experience lines (PropertyChangeItem): an item that has
/// finished its move comes back here, hidden, to be used again.
/// </summary>
public class PropertyChangeLogic : ComponentBase
{
    private readonly List<PropertyChangeItem> m_FreeItems = new List<PropertyChangeItem>();

    public void RecycleItem(PropertyChangeItem item)
    {
        if (item == null)
        {
            return;
        }
        item.m_bIsMoving = false;
        if (item.gameObject != null)
        {
            item.gameObject.SetActive(false);
        }
        if (!m_FreeItems.Contains(item))
        {
            m_FreeItems.Add(item);
        }
    }
}
