using Games.Item;

/// <summary>
/// One cell of the reward show lists (draws, lucky bags, star wishes, treasure pavilion): the item
/// slot with the count received. The cell is an item slot prefab, so its nodes are those of
/// UIItemCtrl; "EffectPoint" is left to the lists, which put the reveal effect there.
/// </summary>
public class TreasureShowItem : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;

    public void Init(CItem item, int count)
    {
        if (m_ItemCtrl == null)
        {
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObject);
        }
        m_ItemCtrl.ChangeItem(item);
        m_ItemCtrl.SetCountLabel(count);
    }
}
