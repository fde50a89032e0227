/*
 * Drives one reward slot: Awake binds a UIItemCtrl to the first attribute object and shows it
 * empty, Init fills it with an item, index and click handler, and Reset empties it again.
 */
using Games.Item;
using UnityEngine;

public class TreasureItem : ComponentBase
{
    public UIItemCtrl m_ItemCtrl;
    public GameObject MySelf;
    public int Index;
    private int m_BitNum;
    private int m_ShenZhuangBitNum;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6303);
        m_ShenZhuangBitNum = Utils.GetBitNumOfItemShowTypeList(6310);

        var gameObjs = GetAttrList().m_lstGameObj;
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObjs[0], true, null);
        m_ItemCtrl.ChangeItem(null, m_BitNum);
    }

    public void Init(CItem vItem, int nIndex, UIEventListener.VoidDelegate del)
    {
        // Items for which IsShenZhuangEquipMent is true use the 6310 display bit count; all others
        // use 6303's.
        if (vItem.IsShenZhuangEquipMent())
        {
            m_ItemCtrl.ChangeItem(vItem, m_ShenZhuangBitNum);
        }
        else
        {
            m_ItemCtrl.ChangeItem(vItem, m_BitNum);
        }

        Index = nIndex;
        m_ItemCtrl.SetButtonClick(del);
    }

    public void Reset()
    {
        m_ItemCtrl.ChangeItem(null, m_BitNum);
        // The click handler is cleared as well, so an empty slot raises no click.
        m_ItemCtrl.SetButtonClick((UIEventListener.VoidDelegate)null);
    }
}
