/*
 * Fills one shop row from a ShopGoodsInfo: the item icon and count through UIItemCtrl, the name
 * from Tab_CommonItem, the price, and an optional discount badge. Awake binds the widgets by their
 * attribute-list position, so InitInfo must not run before it.
 */
using Games.Item;
using Garrevex;
using UnityEngine;
public class RacingShopItemLogic : ComponentBase
{
    private UIItemCtrl m_Item;
    private GameObject m_Discount;
    private UILabel m_ItemName;
    private UILabel m_ItemDiscount;
    private UILabel m_ItemPrice;
    private UISprite m_PriceIcon;

    public override void Awake()
    {
        InitInspector();
 
    }
    public override void OnEnable()
    {
        
    }
    public override void OnDisable()
    {
        
    }

    private void InitInspector()
    {
        AttributeList _list = GetAttrList();
        // Adds UIItemCtrl to the first object if it is missing, so m_Item is ready for ChangeItem.
        m_Item = CheckAndAddComp<UIItemCtrl>(_list.m_lstGameObj[0]);
        m_Discount = _list.m_lstGameObj[1];
        m_ItemName = _list.m_lstLabel[0];
        m_ItemDiscount = _list.m_lstLabel[1];
        m_ItemPrice = _list.m_lstLabel[2];
        m_PriceIcon = _list.m_lstSprite[0];
    }

    public void InitInfo(ShopGoodsInfo info)
    {
        CItem item = new CItem();
        item.ItemId = info.ItemId;
        item.ItemCount = info.Count;
        m_Item.ChangeItem(item);
        Tab_CommonItem itemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(info.ItemId);
        // An ItemId missing from Tab_CommonItem leaves the name empty instead of failing.
        m_ItemName.text = itemInfo != null ? itemInfo.Name : string.Empty;
        m_ItemPrice.text = info.Price.ToString();
        // -1 is the no-discount marker, so the badge shows only for a specified discount other
        // than -1.
        SetDiscount(info.DiscountSpecified ? info.Discount : -1);
    }

    /// <summary>
    /// The badge object is switched only when its state differs, and the label is filled only when
    /// the badge is shown.
    /// </summary>
    private void SetDiscount(int number = -1)
    {
        if (number!=-1)
        {
            if (!m_Discount.activeSelf)
            {
                m_Discount.SetActive(true);
            }
            m_ItemDiscount.text = StrDictionary.GetClientDictionaryString(111, number);
        }
        else
        {
            if (m_Discount.activeSelf)
            {
                m_Discount.SetActive(false);
            }
        }
    }

}
