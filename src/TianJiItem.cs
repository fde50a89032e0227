/*
 * Renders one purchasable entry in a TianJiBoxPanel list: the item icon, name, price and currency
 * icon, over either a selected or an unselected background. Init fills it from Tab_CommonItem and
 * remembers its index and owning panel. A click hands the entry back to the panel's SelectItem,
 * which can then call SetSelect.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class TianJiItem : ComponentBase
{
    /// <summary>
    /// Reads through the item control, so it reflects whatever Init last passed to ChangeItem.
    /// </summary>
    public int ItemId {
        get {
            return m_Item.Item.ItemId;
        }
    }

    public int ItemCount {
        get {
            return m_Item.Item.ItemCount;
        }
    }

    public int Index { get { return m_Index; } }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_ItemName         = attrList.m_lstLabel[0];
        m_ItemPrice        = attrList.m_lstLabel[1];
        m_MoneySprite      = attrList.m_lstSprite[0];

        m_Item = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_BgInSelect    = attrList.m_lstGameObj[2];
        m_BgUnSelect    = attrList.m_lstGameObj[3];

        // The click listener sits on the whole entry, not only on the icon.
        UIEventListener.Get(gameObject).onClick = OnClickSelect;
    }
    public override void Awake()
    {
        InitInspector();
        // Awake calls these lifecycle methods itself, so setup runs right after the references are
        // bound.
        OnEnable();
        Start();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }
    private void Start()
    {

    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public void Init(int index, TianJiBoxPanel panel, int itemId, int itemNumber, int moneyType, int price, int discount)
    {
        Tab_CommonItem _data = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        // An unknown item id returns before the index, panel or labels are set, so a later click
        // uses whatever panel was stored before.
        if (_data == null)
            return;

        m_Index = index;
        m_Panel = panel;
        CItem cItem = new CItem();
        cItem.ItemId = itemId;
        // The item is marked bound when it is sold for bound currency.
        cItem.BindFlag = moneyType == (int)MONEYTYPE.MONEYTYPE_BindYuanBao;
        cItem.ItemCount = itemNumber;
        m_Item.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(17003));
        m_Item.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_Item.SetItemQuality();

        m_ItemName.text     = _data.Name;
        m_ItemPrice.text    = string.Format("{0}", price);
        m_MoneySprite.spriteName    = Utils.GetMoneyIcon((MONEYTYPE)moneyType);
        // Every entry starts unselected.
        SetSelect(false);
    }

    private void OnClickSelect(GameObject go)
    {
        m_Panel.SelectItem(this);
    }

    public void SetSelect(bool select)
    {
        // Exactly one of the two backgrounds is visible at a time.
        m_BgInSelect.SetActive(select);
        m_BgUnSelect.SetActive(!select);
    }

    public void SetEnabled(bool enable)
    {
    }

    #region 界面成员
    private UILabel m_ItemName;
    private UILabel m_ItemPrice;
    private UISprite m_MoneySprite;
    private GameObject        m_BgInSelect;
    private GameObject        m_BgUnSelect;
    private UIItemCtrl m_Item;
    #endregion

    TianJiBoxPanel      m_Panel;
    int                 m_Index;
}
