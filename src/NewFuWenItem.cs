using Games.Item;
using UnityEngine;
using Garrevex;

/// <summary>
/// One cell of the new-rune unlock panel: the rune's icon and name, or, for an empty rune slot
/// (ItemId -1), the inlay icon. Nodes: "ItemInfo" (holds "ItemInfo/Item", an item icon slot),
/// "InlayIcon", "Name" and "EffectPoint" (where the panel plays the cell's reveal effect).
/// </summary>
public class NewFuWenItem : ComponentBase
{
    public GameObject m_itemInfoContainer;
    public GameObject m_inlayIcon;
    public UILabel m_nameLabel;
    public Transform m_onceEffectPoint;

    private UIItemCtrl m_itemCtrl;
    private int m_ItemId = -1;

    public int ItemId
    {
        get { return m_ItemId; }
        set { m_ItemId = value; }
    }

    public override void Awake()
    {
        m_itemInfoContainer = transform.Find("ItemInfo").gameObject;
        m_inlayIcon = transform.Find("InlayIcon").gameObject;
        m_nameLabel = transform.Find("Name").GetComponent<UILabel>();
        m_onceEffectPoint = transform.Find("EffectPoint");
        Transform item = transform.Find("ItemInfo/Item");
        if (item != null)
        {
            m_itemCtrl = CheckAndAddComp<UIItemCtrl>(item.gameObject);
        }
    }

    /// <summary>
    /// Shows rune nItemId: its icon (click opens tips without buttons) and its name in its quality
    /// colour.
    /// </summary>
    public void Init(int nItemId)
    {
        m_ItemId = nItemId;
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (tab == null)
        {
            return;
        }
        if (m_itemCtrl != null)
        {
            CItem item = new CItem();
            item.ItemId = nItemId;
            m_itemCtrl.ChangeItem(item);
            m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        m_nameLabel.gameObject.SetActive(true);
        UIManager.SetLabel(m_nameLabel, tab.Name);
        UIManager.SetLabelColorByQuality(m_nameLabel, tab.Quality);
    }
}
