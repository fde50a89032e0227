/*
 * Drives one first-level class button in the auction buy list. Clicking an unselected button
 * clears the cached search filters, tells its siblings to deselect, highlights itself and asks for
 * the second-level list. Clicking it again fires a reset event with its index. The static
 * selectItem is shared by all instances, so highlighting one button removes the highlight from the
 * one before.
 */
using UnityEngine;
using Garrevex;

/// <summary>
/// 大分类Item类
/// </summary>
public class NewFirstTypeItem : ComponentBase
{
    private UISprite m_BgSprite;
    private UILabel m_TypeName;
    private GameObject m_Arrow;
    private GameObject m_SelectBg;

    private bool m_bSelect = false;

    public int Index { get; set; }
    private Tab_AuctionClass m_FirstTypeItem;

    static NewFirstTypeItem selectItem;

    public Tab_AuctionClass FirstItem
    {
        get
        {
            return m_FirstTypeItem;
        }
    }

    private void InitInspector()
    {
        var attrList = GetAttrList();
        var goList = attrList.m_lstGameObj;
        var btnList = attrList.m_lstUIButton;

        m_BgSprite = goList[2].GetComponent<UISprite>();
        m_TypeName = goList[0].GetComponent<UILabel>();
        m_Arrow = goList[1];
        m_SelectBg = goList[3];

        var btn = btnList[0];
        EventDelegate ed = new EventDelegate(FirstTypeItemButtonOnclick);
        btn.onClick.Clear();
        btn.onClick.Add(ed);
    }

    public void InitFirstType(Tab_AuctionClass vTab, int nIndex)
    {
        InitInspector();
        m_bSelect = false;
        // Index is the button's position in the list; it is sent back in the reset and second-list
        // events.
        Index = nIndex;
        m_FirstTypeItem = vTab;
        m_TypeName.text = m_FirstTypeItem.Name;
    }

    public void SetSelectState(bool state = false)
    {
        m_bSelect = state;
        // The arrow turns to 0 degrees when selected and 180 when not. The previous item's
        // highlight is cleared before this one is set, and then this item becomes selectItem, so
        // only one highlight shows at a time.
        int rotationZ = (state == true) ? 0 : 180;
        m_Arrow.transform.localRotation = Quaternion.Euler(0, 0, rotationZ);
        //选中,并且前一个的selectbg不是null
        if (selectItem != null&&selectItem.m_SelectBg!=null)
        {
            selectItem.m_SelectBg.SetActive(false);
            selectItem.m_TypeName.color=Utils.GetColorByString("B8D7FF");
        }
        m_SelectBg.SetActive(true);
        m_TypeName.color=Utils.GetColorByString("2d303c");

        selectItem = this;
    }

    public void ItemSetUnSelect()
    {
        m_SelectBg.SetActive(false);   
        m_TypeName.color=Utils.GetColorByString("B8D7FF");
        m_Arrow.transform.localRotation = Quaternion.Euler(0, 0, 180);
    }

    /// <summary>
    /// 第一次选中按钮时响应
    /// </summary>
    public void FirstTypeItemBtnOnClick()
    {
        // Resets the item id, the buy item and every filter to -1 or empty before caching this
        // class, so the new class search starts without the old filters.
        GameManager.gameManager.AuctionManager.CacheSearchId = -1;
        GameManager.gameManager.AuctionManager.CachaBuyItem = null;
        GameManager.gameManager.AuctionManager.CacheFirstItem = m_FirstTypeItem;
        //这样选择一级菜单要重置
        GameManager.gameManager.AuctionManager.CacheSearchQuality = -1;
        GameManager.gameManager.AuctionManager.CacheSearchJieLvl = -1;
        GameManager.gameManager.AuctionManager.CacheSearchStarCount = -1;
        GameManager.gameManager.AuctionManager.CacheSearchItemName = string.Empty;
        CEventManager.Instance.FireEvent(EEventType.Event_SetFirstTypeSelectAllFalse);

        SetSelectState(true);
        SwitchToShow();
    }

    public void FirstTypeItemButtonOnclick()
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        if (!m_bSelect)
        {
            FirstTypeItemBtnOnClick();
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ResetFirstType, Index);
            SetSelectState(false);
        }
    }

    //设置大类切换显示状态
    private void SwitchToShow()
    {
        // Sends this class with its Index and a third argument of 0 to rebuild the second-level
        // list.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSecondList, m_FirstTypeItem, Index, 0);
        CEventManager.Instance.FireEvent(EEventType.Event_SetCareFirstItemSelectTrue);
    }
}
