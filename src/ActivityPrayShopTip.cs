/*
 * Builds the prayer exchange shop window. Awake binds widgets and the title bar, registers two
 * events, then picks the first shop config whose TriggerId is the current activity id and whose
 * world-level range holds the server world level. From that config it fills the grid with one
 * ActivityPrayShopInfo row per non-negative ChangeItemList entry, then shows the pray-point
 * balance. Afterwards the shop update event refreshes the remaining counts of every grid child,
 * and the point update event refreshes the balance. OnDisable and OnDestroy remove both handlers.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActivityPrayShopTip : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_ShopInfo;
    private UICommonTitle m_title;

    private UILabel m_MyCoinValue;
    
    /// <summary>
    /// Read through the shared player data pool on each access rather than cached in this window.
    /// </summary>
    private ActivityPrayData ActivityPrayData { get { return GameManager.gameManager.PlayerDataPool.ActivityPrayData; } }
    
    private int m_CurActivityID;
    
    private Garrevex.Tab_ActivityPrayShop m_CurShopConfig;

    
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        
        OnInitData();
    }

    #region 生命周期函数

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityPrayShopUpdate,UpdateShopInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateActivityPrayPoint,UpdateMyCoinValue);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityPrayShopUpdate,UpdateShopInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateActivityPrayPoint,UpdateMyCoinValue);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    #endregion
    private void InitInspector()
    {
        AttributeList attrlist = this.GetAttrList();

        List<GameObject> goList = attrlist.m_lstGameObj;
        m_ScrollView = goList[0].GetComponent<UIScrollView>();
        m_Grid = goList[1].GetComponent<UIGrid>();
        m_ShopInfo = goList[2];
        m_title = CheckAndAddComp<UICommonTitle>(goList[3], true);

        // The title bar gets the pray title string and three currency slots.
        m_title.Init(
            (int)EWindowTitleCommonString.ActivityPray,
            true,
            false,
            Garrevex.MONEYTYPE.MONEYTYPE_BindMoney,
            Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao,
            Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO
            );
        
        List<UILabel> labelList = attrlist.m_lstLabel;
        m_MyCoinValue = labelList[0];
        
    }
    //初始化数据
    private void OnInitData()
    {
        m_CurActivityID = GameManager.gameManager.ServerCfg.ActivityPrayActivityId;
        int nWorldLevel = GameManager.gameManager.ServerCfg.ActivityPrayWorldLevel;
        
        List<Garrevex.Tab_ActivityPrayShop> allPrayShopConfigList = Garrevex.DataInstance<Garrevex.Tab_ActivityPrayShop>.Instance.ListData;
        
        for (int i = 0; i < allPrayShopConfigList.Count; i++)
        {
            var config = allPrayShopConfigList[i];
            // Both world-level bounds are inclusive: with a range of 50 to 80, level 80 matches.
            // The break keeps the first match in list order; if none matches, m_CurShopConfig
            // stays null and only the balance is shown.
            if(config.TriggerId == m_CurActivityID && config.WorldLvMin <= nWorldLevel && nWorldLevel <= config.WorldLvMax)
            {
                m_CurShopConfig = config;
                break;
            }
        }
        //初始化有效商店列表
        InitShopList();
        
        //设置钱数
        UpdateMyCoinValue();
        
    }

    private void InitShopList()
    {
        if (m_CurShopConfig == null)
        {
            return;
        }

        int activeCount = 0;
        for (int i = 0; i < m_CurShopConfig.ChangeItemList.Count; i++)
        {
            // Negative entries are skipped and activeCount counts only the rows shown, so slots
            // stay packed. For example, entries [101, -1, 103] fill slots 0 and 1 with config
            // indices 0 and 2.
            if (m_CurShopConfig.ChangeItemList[i] >= 0)
            {
                //创建情况
                GameObject go = UITool.GetOrCreateGo(activeCount, m_Grid.transform, m_ShopInfo);
                ActivityPrayShopInfo infoCtrl = this.CheckAndAddComp<ActivityPrayShopInfo>(go, true);
                // i is passed as the config index, so it lines up with the config
                // lists even for rows after a skipped entry.
                infoCtrl.OnInitData(i, m_CurShopConfig);
                activeCount += 1;
            }
               
        }
        
        UITool.SetChildActiveFalse(activeCount, m_Grid.transform);
        
        // Reposition runs after all rows are set, so the grid lays out the final set of rows.
        m_Grid.Reposition();
    }
    //更新钱数显示
    private void UpdateMyCoinValue()
    {
        int coin = GameManager.gameManager.PlayerDataPool.Money.GetMoney_PrayPoint();
        UIManager.SetLabel(m_MyCoinValue, coin.ToString());
    }
    //更新兑换物品的剩余兑换次数
    private void UpdateShopInfo()
    {
        // Walks every grid child and asks each row to recompute its remaining count from the
        // latest ActivityPrayData goods.
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            Transform tf = m_Grid.transform.GetChild(i);
            if(tf == null) continue;
            ActivityPrayShopInfo infoCtrl = this.CheckAndAddComp<ActivityPrayShopInfo>(tf.gameObject, true);
            infoCtrl.UpdateRemindCount();
        }
    }
}
