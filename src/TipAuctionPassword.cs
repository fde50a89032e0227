/// <summary>
/// Logic of the "TipAuctionPassword" window (383 from the sale tip's password and relist buttons, 3098 from the
/// buy tip of a listing with a password). Its openers fire Event_OnAuctionPasswordUIOpen once it is shown, with
/// the item's guid, its count (a relisting: the item id), the total price and the use: 0 puts the item on sale
/// with the password typed (AuctionItemOperator.StallOn), 1 puts it on sale again (ReStallOn), 2 buys one
/// (BuyItem). AttributeList: object 0 the password input; button 0 closes, button 1 confirms.
/// </summary>
public class TipAuctionPassword : ComponentBase
{
    private UIInput m_Input;
    private long m_Guid;
    private int m_Count;
    private int m_Price;
    private int m_Type;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_Input = attr.m_lstGameObj[0].GetComponent<UIInput>();
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OkBtnOnClick));
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<long, int, int, int>(EEventType.Event_OnAuctionPasswordUIOpen, OnPasswordUIOpen);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long, int, int, int>(EEventType.Event_OnAuctionPasswordUIOpen, OnPasswordUIOpen);
    }

    private void OnPasswordUIOpen(long lGuid, int nCount, int nPrice, int nType)
    {
        m_Guid = lGuid;
        m_Count = nCount;
        m_Price = nPrice;
        m_Type = nType;
        m_Input.value = string.Empty;
    }

    private void OkBtnOnClick()
    {
        switch (m_Type)
        {
            case 0:
                AuctionItemOperator.StallOn(m_Guid, m_Count, m_Price, m_Input.value);
                break;
            case 1:
                AuctionItemOperator.ReStallOn(m_Guid, m_Count, m_Price, m_Input.value);
                break;
            case 2:
                AuctionItemOperator.BuyItem(m_Guid, 1, m_Input.value);
                break;
        }
        CloseBtnOnClick();
    }

    private void CloseBtnOnClick()
    {
        UIManager.CloseUI(383);
    }
}
