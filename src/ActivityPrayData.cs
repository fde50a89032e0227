/*
 * Keeps the client copy of the prayer activity: the server's pray record and the goods already
 * exchanged with their counts. It also sends draw requests for the current activity id.
 * UpdateDataByMessage is the only writer shown. It swaps in the record when the reply carries one,
 * and it rebuilds the goods list only on exchange replies; GetGoodCountByItemId then searches that
 * list. Both collections are made in the constructor, and again lazily by their getters if they
 * are ever null.
 */
using System.Collections.Generic;

public class ActivityPrayData
{
    public bool IsOpenUI;
    /// <summary>
    /// When true, the show panel sends draws without the cost confirmation box; the panel sets it
    /// from the value the box's callback passes.
    /// </summary>
    public bool IsOption;
    
    private Garrevex.WELTATROPrayRecordData m_RecordData;
    public Garrevex.WELTATROPrayRecordData RecordData
    {
        get
        {
            if(m_RecordData == null)
            {
                m_RecordData = new Garrevex.WELTATROPrayRecordData();
            }
            return m_RecordData;
        }
    }
    private List<Garrevex.WELTATROGoodInfo> m_GoodShopList;
    public List<Garrevex.WELTATROGoodInfo> GoodShopList
    {
        get
        {
            if(m_GoodShopList == null)
            {
                m_GoodShopList = new List<Garrevex.WELTATROGoodInfo>();
            }
            return m_GoodShopList;
        }
    }
    
    public ActivityPrayData()
    {
        m_RecordData = new Garrevex.WELTATROPrayRecordData();
        m_GoodShopList = new List<Garrevex.WELTATROGoodInfo>();
    }

    public void UpdateDataByMessage(Garrevex.GC_ActivityPray_Ret vMsg)
    {
        if(vMsg == null)
        {
            return;
        }
        // RecordData is replaced only when the reply flags it as present, so other replies keep
        // the last record.
        if(vMsg.RecordDataSpecified)
        {
            m_RecordData = vMsg.RecordData;
        }
        if(vMsg.Action == (int)Garrevex.ActivityPrayAction.WishExchange)
        {
            // Cleared before refilling so the list mirrors the reply's BuyGoods instead of growing
            // with each exchange.
            m_GoodShopList.Clear();
            m_GoodShopList.AddRange(vMsg.BuyGoods);
        }
    }
    public int GetGoodCountByItemId(int itemId)
    {
        // Linear search that returns the count of the first matching good, or 0 when the item was
        // never bought. For example, goods {(101,2),(205,1)} with itemId 205 give 1.
        for(int i = 0;i < m_GoodShopList.Count;i++)
        {
            if(m_GoodShopList[i].GoodId == itemId)
            {
                return m_GoodShopList[i].GoodCount;
            }
        }
        return 0;
    }
    /// <summary>
    /// 发送许愿1次请求
    /// </summary>
    public void SendOneDrawMessage()
    {
        var msg = new Garrevex.CG_ActivityPray_Ask
        {
            Action = (int)Garrevex.ActivityPrayAction.WishStart1,
            ActivityId = GameManager.gameManager.ServerCfg.ActivityPrayActivityId
        };
        Garrevex.NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// 发送许愿10次请求
    /// </summary>
    public void SendTenDrawMessage(int drawTimes)
    {
        // The draw count travels in Param; the show panel sends this both with its ten-draw count
        // and with its larger count.
        var msg = new Garrevex.CG_ActivityPray_Ask
        {
            Action = (int)Garrevex.ActivityPrayAction.WishStart2, //10次
            ActivityId = GameManager.gameManager.ServerCfg.ActivityPrayActivityId,
            Param = drawTimes
        };
        Garrevex.NetworkSystem.Instance.SendMessage(msg);
    }
    
    /// <summary>
    /// 是否有兑换奖励红点
    /// </summary>
    public bool CheckChangeShopRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EBitValue2.COMMON_ACTIVITY_PRAY_SYSTEM))
        {
            return false;
        }
        return false;
    }
}
