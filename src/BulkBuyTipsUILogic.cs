/*
 * Awake wires the five buttons once; Init must run on each opening to set the shop row, price,
 * item and limit and to reset the count to 1. The plus, minus and maximum buttons keep the count
 * within 1 and m_nMaxNum, and every change redraws both labels. Only the star grain shop type has
 * a buy request; any other type logs an error, and the window closes in both cases.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Buying several of one shop row at once: the player picks a count from 1 to the number still
/// allowed, sees the total price, and confirming sends one buy request for that count.
/// Widgets from the window's AttributeList: labels 0 count, 1 total price; buttons 0 minus, 1 plus,
/// 2 maximum, 3 confirm, 4 close; object 0 the item cell.
/// </summary>
public class BulkBuyTipsUILogic : ComponentBase
{
    /// <summary>Time-limited activity id of the lucky roll (star grain) shop.</summary>
    private const int LUCKYROLL_ACTIVITY_ID = 26;

    private UILabel m_CountLabel;
    private UILabel m_PriceLabel;
    private UIItemCtrl m_ItemCtrl;

    private BulkBuyType m_eType = BulkBuyType.Default;
    private int m_nShopId = -1;
    private int m_nPrice;
    private int m_nMaxNum;
    private int m_nCount;

    public override void Awake()
    {
        AttributeList attrs = GetAttrList();
        if (attrs == null)
        {
            // Without an AttributeList no widgets or handlers exist, but the null checks in Init
            // and UpdateCount still let Init run.
            return;
        }
        m_CountLabel = attrs.m_lstLabel[0];
        m_PriceLabel = attrs.m_lstLabel[1];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrs.m_lstGameObj[0]);
        attrs.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickMinus));
        attrs.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickPlus));
        attrs.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickMax));
        attrs.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickOk));
        attrs.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickClose));
    }

    public void Init(BulkBuyType eType, int nShopId, int nPrice, int nItemId, int nMaxNum)
    {
        m_eType = eType;
        m_nShopId = nShopId;
        m_nPrice = nPrice;
        // A limit of 0 or below still allows buying one.
        m_nMaxNum = Mathf.Max(1, nMaxNum);
        m_nCount = 1;
        if (m_ItemCtrl != null)
        {
            // The item is built only to draw the cell, always with a count of 1.
            CItem item = new CItem();
            item.ItemId = nItemId;
            item.ItemCount = 1;
            m_ItemCtrl.ChangeItem(item);
        }
        UpdateCount();
    }

    private void UpdateCount()
    {
        if (m_CountLabel != null)
        {
            m_CountLabel.text = m_nCount.ToString();
        }
        if (m_PriceLabel != null)
        {
            // The product is computed as a long: a price of 50000 times 50000 is 2.5 billion,
            // which would overflow an int.
            m_PriceLabel.text = ((long)m_nPrice * m_nCount).ToString();
        }
    }

    private void OnClickMinus()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_nCount > 1)
        {
            m_nCount--;
            UpdateCount();
        }
    }

    private void OnClickPlus()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_nCount < m_nMaxNum)
        {
            m_nCount++;
            UpdateCount();
        }
    }

    private void OnClickMax()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_nCount = m_nMaxNum;
        UpdateCount();
    }

    private void OnClickOk()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        switch (m_eType)
        {
            case BulkBuyType.StarGrainShop:
                {
                    CG_TimeLimitActivity_Ask cg = new CG_TimeLimitActivity_Ask();
                    cg.TimeLimitActivityId = LUCKYROLL_ACTIVITY_ID;
                    cg.ReqType = (int)LuckyRoll_ReqType.DuiHuanLiBao;
                    // The shop id goes out as the selected index, and the whole count goes out as
                    // one request.
                    cg.SelectIndex = m_nShopId;
                    cg.BuyNum = m_nCount;
                    NetworkSystem.Instance.SendMessage(cg);
                }
                break;
            default:
                LogModule.ErrorLog("BulkBuyTipsUILogic: no buy request for " + m_eType);
                break;
        }
        // The window closes even when no request was sent.
        UIManager.CloseUI(UIInfo.BulkBuyTip);
    }

    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.BulkBuyTip);
    }
}
