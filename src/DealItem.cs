/*
 * Fills one row of the auction deal record list: an item icon, a coloured name, the price and, for
 * records in state 2, a remaining-time countdown. SetDealItemInfo hides all three icon controls,
 * then picks one by the item class of the record's id (BenYuan, JieYuan, or otherwise a common
 * item). It builds a display item for that control and sets the name from the matching table.
 * FormatTime pads each clock part of the countdown.
 */
using System.Text;
using Garrevex;
using Games.Item;
using UnityEngine;

public class DealItem : ComponentBase
{
    private JieYuanItemCtrl m_ItemCtrl_JieYuan;
    private BenYuanItemCtrl m_ItemCtrl_BenYuan;
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_ItemName;
    private UILabel m_PriceLabel;
    private UILabel m_CDTimeLabel;
    private GameObject m_TimeObj;
    /// <summary>
    /// Runs on every SetDealItemInfo call, with no caching. It reads indices 0 to 4, 6 and 7 of the
    /// attribute list's game objects, so their order must match the setup.
    /// </summary>
    private void InitInspector()
    {
        var comList = GetAttrList().m_lstGameObj;
        m_ItemCtrl_JieYuan = CheckAndAddComp<JieYuanItemCtrl>(comList[0]);
        m_ItemCtrl_BenYuan = CheckAndAddComp<BenYuanItemCtrl>(comList[1]);
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(comList[2]);

        m_ItemName = comList[3].GetComponent<UILabel>();
        m_PriceLabel = comList[4].GetComponent<UILabel>();
        m_CDTimeLabel = comList[6].GetComponent<UILabel>();
        m_TimeObj = comList[7];
    }

    public void SetDealItemInfo(WELTATROAuctionDealRecord nData)
    {
        InitInspector();

        //全部设置成false
        UIChecker.SetActive(m_ItemCtrl_BenYuan.gameObject, false);
        UIChecker.SetActive(m_ItemCtrl.gameObject, false);
        UIChecker.SetActive(m_ItemCtrl_JieYuan.gameObject, false);

        // The item class decides which of the three controls is shown. Each branch turns on one of
        // them, except a JieYuan id with no table row, which leaves all three hidden.
        int itemID = nData.ItemId;
        EItemClass eClass = ItemTool.GetItemClass(itemID);
        if (eClass == EItemClass.EItem_BenYuan)
        {
            // A missing BenYuan row still builds the unit, with level fixed at 0, and leaves the
            // name unchanged.
            Tab_BenYuanItemBase tab_BenYuanItem = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(itemID);
            WELTATROBenYuanItemUnit weltatroBenYuanUnit = new WELTATROBenYuanItemUnit();
            weltatroBenYuanUnit.Id = itemID;
            weltatroBenYuanUnit.Level = 0;
            weltatroBenYuanUnit.StarCount = nData.StartCount;
            m_ItemCtrl_BenYuan.gameObject.SetActive(true);
            m_ItemCtrl_BenYuan.ChangeItem(weltatroBenYuanUnit);
            if (tab_BenYuanItem != null)
            {
                // [-] closes the colour opened by the quality colour prefix, following NGUI's
                // colour markup.
                m_ItemName.text = string.Format("{0}{1}[-]", Utils.GetFellowNameColor(tab_BenYuanItem.Quality), tab_BenYuanItem.Name);
            }

        }
        else if (eClass == EItemClass.EItem_JieYuan)
        {
            Tab_JieYuanBase tab_JieYuanItem = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemID);
            if(tab_JieYuanItem != null)
            {
                m_ItemCtrl_JieYuan.gameObject.SetActive(true);
                m_ItemCtrl_JieYuan.ChangeItem(itemID, true);
                m_ItemCtrl_JieYuan.ClearBtnOnClick();

                Tab_JieYuanSuitInfo tab_JieyuanSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(tab_JieYuanItem.SuitId);
                if(tab_JieyuanSuitInfo != null)
                {
                    // With a suit row, the suit name is prefixed to the item name; without one,
                    // only the item name is shown. A missing JieYuan row leaves the name label as
                    // it was.
                    m_ItemName.text = string.Format("{0}{1}[-]", Utils.GetFellowNameColor(tab_JieYuanItem.Quality), (tab_JieyuanSuitInfo.Name + tab_JieYuanItem.Name));
                }
                else
                {
                    m_ItemName.text = string.Format("{0}{1}[-]", Utils.GetFellowNameColor(tab_JieYuanItem.Quality), tab_JieYuanItem.Name);

                }
            }
        }
        else
        {
            Tab_CommonItem tab_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemID);
            CItem item = new CItem();
            item.ItemId = tab_CommonItem.Id;
            item.ItemGuid = 1;
            item.ItemCount = nData.Count;
            item.StartCount = nData.StartCount;
            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int)EItemShowTypeList.EISL_MarketRecordList));
            m_ItemName.text = tab_CommonItem.Name;
        }

        m_PriceLabel.text = nData.Price.ToString();
        // Only state 2 shows the countdown; every other state hides the time object.
        if (nData.State==2)
        {
            if (!m_TimeObj.activeSelf)
            {
                m_TimeObj.SetActive(true);
            }
            // Remaining time = BeginTime + review time - current server time. The DateTime built
            // from it uses 10,000 ticks per millisecond, so the values are treated as
            // milliseconds: 5,400,000 becomes 01:30. A result of zero or less hides the time
            // object instead.
            long timeInterval = nData.BeginTime + GameManager.gameManager.AuctionManager.ItemReviewTime - ServerTimeHelper.CurServerTime;
            if (timeInterval > 0)
            {
                System.DateTime date = new System.DateTime(timeInterval * 10000);
                StringBuilder timeStr = MyStrBuilder.Get();
                timeStr.Append(FormatTime(date.Hour));
                timeStr.Append(":");
                timeStr.Append(FormatTime(date.Minute));
                string finalStr = timeStr.ToString();
                MyStrBuilder.Recycle(timeStr);
                m_CDTimeLabel.text = finalStr;
            }
            else
            {
                UIChecker.SetActive(m_TimeObj, false);
            }
        }
        else
        {
            if (m_TimeObj.activeSelf)
            {
                m_TimeObj.SetActive(false);
            }
        }
    }

    private string FormatTime(int vTime)
    {
        StringBuilder stb = MyStrBuilder.Get();
        // Pads to two digits: 7 gives "07" and 12 stays "12". The pooled builder is recycled after
        // ToString so it can be reused.
        if (vTime < 10)
        {
            stb.Append("0");
        }
        stb.Append(vTime);
        var finalTime = stb.ToString();
        MyStrBuilder.Recycle(stb);
        return finalTime;
    }
}
