/*
 * Drives a random-shop panel. Awake binds the widgets from the AttributeList, reads the refresh
 * interval and the refresh cost from client config, fills the shop and showcase grids from the
 * player data pool, and registers two events. Event_RefreshRandomShop rebuilds both grids through
 * InitShopInfo. Event_RefreshNumRandomShop only refreshes points, cost and item counts on the
 * items already present, through UpdateShopInfo. Update runs CountDown, which writes the time left
 * until the shop ends and until the next refresh boundary. The refresh button checks the YuanBao
 * balance against the current refresh cost before it sends a request to the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Garrevex;
using Games.Item;

/// <summary>
/// 随机商店
/// </summary>
public class RandomShopLogic : ComponentBase
{
    #region 变量
    #region Inspector

    private UIGrid m_ShowItemGrid;
    private GameObject m_ShowObj;

    private UIScrollView m_ShopItemList;
    private UIGrid m_ShopItemGrid;
    private GameObject m_ShopItemObj;

    private UILabel m_Jifen;
    private UILabel m_RemainTime;
    private UILabel m_RefreshTime;
    private UILabel m_RefreshCostLabel;
    private UISprite m_CostIcon;

    /// <summary>
    /// Root passed to NGUITools.HideChildren and GetChild when the grids are filled; it is created
    /// once in InitInspector if not already set.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    #endregion

    /// <summary>
    /// Hours between refreshes and the YuanBao cost of a manual refresh. Both stay -1 until
    /// InitRefreshTime and InitRefreshCost run in Awake.
    /// </summary>
    private int m_RandomShopRefreshTime = -1;
    private int m_RandomShopRefreshCost = -1;
    /// <summary>
    /// Seconds component last written to each label, so a label is rebuilt only when the seconds of
    /// the remaining span change.
    /// </summary>
    private int nTime1 = -1;
    private int nTime2 = -1;
    #endregion

    #region 函数
    private void InitInspector()
    {
        // Widgets are bound by position in the AttributeList lists, so the prefab must keep this
        // order. Every later method assumes these fields are set.
        AttributeList attr = transform.GetComponent<AttributeList>();
        List<GameObject> lstGameObj = attr.m_lstGameObj;
        m_ShowItemGrid = lstGameObj[0].GetComponent<UIGrid>();
        m_ShowObj = lstGameObj[1];

        m_ShopItemList = lstGameObj[2].GetComponent<UIScrollView>();
        m_ShopItemGrid = lstGameObj[3].GetComponent<UIGrid>();
        m_ShopItemObj = lstGameObj[4];

        List<UILabel> lstLab = attr.m_lstLabel;
        m_Jifen = lstLab[0];
        m_RemainTime = lstLab[1];
        m_RefreshTime = lstLab[2];
        m_RefreshCostLabel = lstLab[3];

        List<UISprite> lstSprite = attr.m_lstSprite;
        m_CostIcon = lstSprite[0];

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }

        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickRefreshBtn));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(HelpBtnOnClick));
    }

    /// <summary>
    /// 注册事件函数
    /// </summary>
    public void HandlerOnEnable()
    {
        // Registered once from Awake and removed with the same handler pairs in OnDestroy.
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshRandomShop, InitShopInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshNumRandomShop, UpdateShopInfo);
    }

    /// <summary>
    /// 销毁事件函数
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshRandomShop, InitShopInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshNumRandomShop, UpdateShopInfo);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    public void CountDown()
    {
        if (null == m_RemainTime)
        {
            return;
        }
        //刷新结束时间
        DateTime RandomShopEndTime = GameManager.gameManager.ServerCfg.FesRandomShopEndTime;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        if (now < RandomShopEndTime)
        {
            TimeSpan ts1 = RandomShopEndTime - now;
            if (nTime1 != ts1.Seconds)
            {
                nTime1 = ts1.Seconds;
                StringBuilder builder = MyStrBuilder.Get();
                if (ts1.Days != 0)
                {
                    builder.Append(ts1.Days);builder.Append(Utils.Day);builder.Append(ts1.Hours);builder.Append(Utils.Hour);
                }
                else if (ts1.Hours != 0)
                {
                    builder.Append(ts1.Hours);builder.Append(Utils.Hour);builder.Append(ts1.Minutes);builder.Append(Utils.Minute);
                }
                else
                {
                    builder.Append(ts1.Minutes);builder.Append(Utils.Minute);
                }
                string strOut = builder.ToString();
                MyStrBuilder.Recycle(builder);
                m_RemainTime.text = strOut;
            }
        }
        else
        {
            // Once the end time is reached, the label gets a fixed dictionary string on every
            // call.
            m_RemainTime.text = StrDictionary.GetClientDictionaryString(1671001);
        }

        if (null == m_RefreshTime)
        {
            return;
        }
        
        //折扣刷新间隔倒计时
        DateTime RandomShopStartTime = GameManager.gameManager.ServerCfg.FesRandomShopStartTime;
        // The next refresh boundary is the start time plus curRefreshIndex times the interval in
        // hours: start 10:00, interval 5 and index 2 give 20:00. At or past the boundary a fixed
        // string is shown. Before it, the time left to it is shown in the same day/hour/minute
        // format, e.g. 1 hour 30 minutes at 18:30.
        int curRefreshIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RandomShopRefreshIndex);
        if (RandomShopStartTime.AddHours(curRefreshIndex * m_RandomShopRefreshTime) <= now)
        {
            m_RefreshTime.text = StrDictionary.GetClientDictionaryString(2003186);
        }
        else
        {
            if (now < RandomShopEndTime)
            {
                // An index of 0 makes the boundary equal to the start time, so this point is only
                // reached before the shop starts, and the label is left unchanged.
                if (curRefreshIndex == 0)
                {
                    return;
                }
                RandomShopStartTime = RandomShopStartTime.AddHours(m_RandomShopRefreshTime * curRefreshIndex);
                TimeSpan ts2 = RandomShopStartTime - now;
                if (nTime2 != ts2.Seconds)
                {
                    nTime2 = ts2.Seconds;
                    if (ts2.Days != 0)
                    {
                        m_RefreshTime.text = ts2.Days.ToString() + Utils.Day + ts2.Hours.ToString() + Utils.Hour;
                    }
                    else if (ts2.Hours != 0)
                    {
                        m_RefreshTime.text = ts2.Hours.ToString() + Utils.Hour + ts2.Minutes.ToString() + Utils.Minute;
                    }
                    else
                    {
                        m_RefreshTime.text = ts2.Minutes.ToString() + Utils.Minute;
                    }
                }
            }
            else
            {
                m_RemainTime.text = StrDictionary.GetClientDictionaryString(1671001);
            }
        }
    }

    public override void Awake()
    {
        InitInspector();
        // InitInspector must run first because the next calls write to the labels and grids it
        // binds. InitRefreshTime must also precede the first CountDown, which multiplies by the
        // interval.
        InitRefreshTime();
        InitRefreshCost();
        InitShopInfo();
        HandlerOnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// 初始化刷新时间
    /// </summary>
    private void InitRefreshTime()
    {
        // A missing config row falls back to 5 hours.
        Tab_ClientConfig data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2703);

        if (data == null)
        {
            m_RandomShopRefreshTime = 5;
            return;
        }
        m_RandomShopRefreshTime = data.Param;
    }

    /// <summary>
    /// 初始化刷新消耗
    /// </summary>
    private void InitRefreshCost()
    {
        int type = -1;
        // The config row depends on the first-refresh mission flag: 2701 when set, 2702 otherwise,
        // with 50 as the fallback. The label is rewritten on each call, so it follows the flag
        // when UpdateShopInfo runs.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_RandomShopFirstRefresh))
        {
            type = 2701;
        }
        else
        {
            type = 2702;
        }

        Tab_ClientConfig data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(type);
        if (data == null)
        {
            m_RandomShopRefreshCost = 50;
        }
        else
        {
            m_RandomShopRefreshCost = data.Param;
        }
        m_RefreshCostLabel.text = m_RandomShopRefreshCost.ToString();
    }

    /// <summary>
    /// 刷新商店数量
    /// </summary>
    public void UpdateShopInfo()
    {
        List<WELTATRORandomShopData> shopData = GameManager.gameManager.PlayerDataPool.RandomShopData;
        // The points label shows how many of the first entry's consume item are in the backpack.
        // With fewer than two entries it keeps its previous text.
        if (shopData.Count > 1)
        {
            int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(shopData[0].m_ConsumItemId);
            m_Jifen.text = num.ToString();
        }
        InitRefreshCost();

        // Only counts are refreshed on the children already in the grids; no items are added or
        // removed here.
        for (int i = 0; i < m_ShowItemGrid.GetChildList().Count; i++)
        {
            RandomShopShowItem item = CheckAndAddComp<RandomShopShowItem>(m_ShowItemGrid.GetChildList()[i].gameObject);
            item.RefreshItemNum();
        }

        for (int i = 0; i < m_ShopItemGrid.GetChildList().Count; i++)
        {
            RandomShopItem item = CheckAndAddComp<RandomShopItem>(m_ShopItemGrid.GetChildList()[i].gameObject);
            item.RefreshItemNum();
        }
    }

    /// <summary>
    /// 帮助按钮
    /// </summary>
    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(137054),
            StrDictionary.GetClientDictionaryString(137053),
            NGUIText.Alignment.Left,
            0);
    }

    /// <summary>
    /// 初始化商店信息
    /// </summary>
    public void InitShopInfo()
    {
        // Children of both grids are hidden before the loops below take items from them with
        // GetChild.
        NGUITools.HideChildren(m_ShopItemGrid, itemRoot01, 0);
        NGUITools.HideChildren(m_ShowItemGrid, itemRoot01, 0);

        List<WELTATRORandomShopData> shopData = GameManager.gameManager.PlayerDataPool.RandomShopData;
        List<WELTATRORandomShopData> showData = GameManager.gameManager.PlayerDataPool.LimitShopInfo;

        if (shopData.Count > 1)
        {
            int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(shopData[0].m_ConsumItemId);
            m_Jifen.text = num.ToString();
        }

        // Two passes order the grid: entries with a count limit come first, then those with
        // m_CountLimit of -1, each group in list order. Limits [-1, 3, -1, 5] appear as 3, 5, -1,
        // -1.
        for (int i = 0; i < shopData.Count; i++)
        {
            if (shopData[i].m_CountLimit != -1)
            {
                GameObject item = NGUITools.GetChild(m_ShopItemGrid.gameObject, itemRoot01, m_ShopItemObj);
                RandomShopItem comp = CheckAndAddComp<RandomShopItem>(item);
                comp.InitShopItem(shopData[i]);
                m_ShopItemGrid.Reposition();
            }
        }

        for (int i = 0; i < shopData.Count; i++)
        {
            if (shopData[i].m_CountLimit == -1)
            {
                GameObject item = NGUITools.GetChild(m_ShopItemGrid.gameObject, itemRoot01, m_ShopItemObj);
                RandomShopItem comp = CheckAndAddComp<RandomShopItem>(item);
                comp.InitShopItem(shopData[i]);
                m_ShopItemGrid.Reposition();
            }
        }

        for (int i = 0; i < showData.Count; i++)
        {
            GameObject item = NGUITools.GetChild(m_ShowItemGrid.gameObject, itemRoot01, m_ShowObj);
            RandomShopShowItem comp = CheckAndAddComp<RandomShopShowItem>(item);
            comp.InitShowItem(showData[i]);
            m_ShowItemGrid.Reposition();
        }

        // The final repositions and ResetPosition run after all items are placed, moving the
        // scroll view back to its start.
        m_ShopItemGrid.Reposition();
        m_ShowItemGrid.Reposition();
        m_ShopItemList.ResetPosition();
    }

    //刷新按钮
    public void OnClickRefreshBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // A short balance opens UI 281 and sends nothing. Otherwise a request with activity id 15
        // and ReqType 2 goes to the server; this method itself changes no panel state.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < m_RandomShopRefreshCost)
        {
            UIManager.ShowUI(281);
            return;
        }

        CG_TimeLimitActivity_Ask req = new CG_TimeLimitActivity_Ask();
        req.TimeLimitActivityId = 15;
        req.ReqType = 2;

        NetworkSystem.Instance.SendMessage(req);
    }
    #endregion

}
