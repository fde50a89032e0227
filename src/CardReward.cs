/*
 * Represents one reward entry in the card copy panel. Init shows the item in its "SquareItemSmall"
 * child and remembers the card id. A click on the entry fires Event_InitCardInfo with that id, so
 * a listening panel can open card details.
 */
using Games.GlobeDefine;
using Games.Item;
using UnityEngine;

public class CardReward : ComponentBase
{
    /// <summary>
    /// Stays -1 until Init runs, so a click before then fires the event with -1.
    /// </summary>
    public int CardId = -1;

    private GameObject m_item;
    private UIItemCtrl m_itemCtrl;
    private int m_BitNum;
    public override void Awake()
    {
        // Computed once and passed to ChangeItem on every Init.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7001);

        UIEventListener.Get(gameObject).onClick = InitCardInfo;
        
    }


    public void Init(int ItemId,int count)
    {
        Transform itemTrans = transform.Find("SquareItemSmall");
        m_item = itemTrans != null ? itemTrans.gameObject : null;

        // The id is stored before the child check, so the click still reports it even when the
        // item child is missing.
        CardId = ItemId;
     
        CItem citem = new CItem();
        citem.ItemId = ItemId;
        citem.ItemCount = count;

        if (m_item == null)
        {
            return;
        }
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(m_item, true, null);
        m_itemCtrl.ChangeItem(citem,m_BitNum);

    }
    public void InitCardInfo(GameObject go)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_InitCardInfo,CardId);
    }
}
