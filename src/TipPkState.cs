using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class TipPkState : ComponentBase
{
    private UILabel m_ShaYiValue;
    private UILabel m_ShaYiInfo;


    private UISprite m_QXQuailtyIcon;
    private UIItemCtrl m_QXItemIcon;
    private UILabel m_Limit;

    private UILabel m_TianQianValue;
    private UILabel m_TianQianInfo;
    private UISprite m_TQQuailtyIcon;
    private UIItemCtrl m_TQItemIcon;

    private Tab_CommonItem m_QingXinDan;
    private Tab_CommonItem m_ManTianWan;

    private UICommonTitle m_title;

    /// <summary>
    /// Display bit values for the two item icons, read from show types 5201 and 5202 in InitAttr.
    /// </summary>
    private int m_BitNum1 = 0;
    private int m_BitNum2 = 0;

    public override void Awake()
    {
        InitPkState();

        m_ShaYiInfo.text = StrDictionary.GetClientDictionaryString(3338).Replace("#r", "\n");
        m_TianQianInfo.text = StrDictionary.GetClientDictionaryString(3337).Replace("#r", "\n");

        // Registered here by hand so the PK update event is in place from creation. OnDestroy
        // unregisters it through OnDisable.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePkState, UpdatePkState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePkState, UpdatePkState);
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    public void InitPkState()
    {
        this.InitAttr();
        m_QingXinDan = DataInstance<Tab_CommonItem>.Instance.GetDataById(103000078);
        m_ManTianWan = DataInstance<Tab_CommonItem>.Instance.GetDataById(103000079);

        // Shows the current PK value from the player data pool.
        m_ShaYiValue.text = GameManager.gameManager.PlayerDataPool.PkValue.ToString();

        CItem ItemTemp = new CItem();
        ItemTemp.ItemId = 103000078;
        ItemTemp.ItemCount = GetItemCount(103000078);

        // Each icon shows the total count of its item across all backpack slots. Clicking the icon
        // opens the shop.
        m_QXItemIcon.ShowAddSprite(true);
        m_QXItemIcon.ChangeItem(ItemTemp, m_BitNum1);
        m_QXItemIcon.SetButtonClick(new EventDelegate(QXGoShop));

        SetDayLimit();

        CItem ItemTemp2 = new CItem();
        ItemTemp2.ItemId = 103000079;
        ItemTemp2.ItemCount = GetItemCount(103000079);

        m_TQItemIcon.ShowAddSprite(true);
        m_TQItemIcon.ChangeItem(ItemTemp2, m_BitNum2);
        m_TQItemIcon.SetButtonClick(new EventDelegate(TQGoShop));

        // Impact 9998 holds the penalty stacks. If it is absent, the label shows 0.
        if (this.IsHaveTianQianBuff())
        {
            List<Games.ImpactModle.ClientImpactInfo> lstImpacts = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
            if (lstImpacts.Count > 0)
            {
                for (int i = 0; i < lstImpacts.Count; i++)
                {
                    Games.ImpactModle.ClientImpactInfo temp = lstImpacts[i];

                    if (temp.ImpactId == 9998)
                    {
                        // If the impact appears more than once, the last match in the list decides
                        // the label.
                        m_TianQianValue.text = temp.OverLayCount.ToString();
                    }
                }
            }
        }
        else
        {
            m_TianQianValue.text = "0";
        }
    }

    private void InitAttr()
    {
        // These must be set before the icons are set up with ChangeItem, which happens later in
        // InitPkState.
        m_BitNum1 = Utils.GetBitNumOfItemShowTypeList(5201);
        m_BitNum2 = Utils.GetBitNumOfItemShowTypeList(5202);

        AttributeList attrList = GetAttrList();
        List<GameObject> objList = attrList.m_lstGameObj;

        m_title = this.CheckAndAddComp<UICommonTitle>(objList[0]);
        m_title.Init(UIInfo.UITipPkState, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        m_QXItemIcon = this.CheckAndAddComp<UIItemCtrl>(objList[1]);
        m_TQItemIcon = this.CheckAndAddComp<UIItemCtrl>(objList[2]);

        List<UILabel> lstLabels = attrList.m_lstLabel;
        m_ShaYiValue = lstLabels[0];
        m_ShaYiInfo = lstLabels[1];
        m_Limit = lstLabels[2];

        m_TianQianValue = lstLabels[3];
        m_TianQianInfo = lstLabels[4];

        List<UIButton> lstBtns = attrList.m_lstUIButton;
        lstBtns[1].onClick.Add(new EventDelegate(QXBtnOnClick));
        lstBtns[4].onClick.Add(new EventDelegate(TQBtnOnClick));
    }

    private void SetDayLimit()
    {
        // The mission value packs two numbers. value / 100 is the refresh time and value % 100 is
        // the number of uses. For example, 4507 gives refresh time 45 and 7 uses.
        int refreshTime =  GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) m_QingXinDan.LimitMDId) / 100;
        // If the stored refresh time is not the current 5 o'clock daily refresh, the use count
        // belongs to an earlier day, so the full limit of 10 is shown.
        if (TimeCheckHelp.CheckRefreshTime(refreshTime, ERefreshType.DailyAtFive) != refreshTime)
        {
            m_Limit.text = (10).ToString();
        }
        else
        {
            // Remaining uses = 10 - used. With the example value 4507 this shows 3.
            m_Limit.text = (10 - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_QingXinDan.LimitMDId) % 100).ToString();
        }
    }

    private bool IsHaveTianQianBuff()
    {
        List<Games.ImpactModle.ClientImpactInfo> lstImpacts = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
        if (lstImpacts.Count > 0)
        {
            for (int i = 0; i < lstImpacts.Count; i++)
            {
                if (lstImpacts[i].ImpactId == 9998)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void UpdatePkState()
    {
        m_ShaYiValue.text = GameManager.gameManager.PlayerDataPool.PkValue.ToString();

        CItem ItemTemp = new CItem();
        ItemTemp.ItemId = 103000078;
        ItemTemp.ItemCount = GetItemCount(103000078);
        m_QXItemIcon.ShowAddSprite(true);
        m_QXItemIcon.ChangeItem(ItemTemp, m_BitNum1);
        m_QXItemIcon.SetButtonClick(new EventDelegate(QXGoShop));

        SetDayLimit();

        // Stays 0 unless impact 9998 is found. The hand-off check below depends on this.
        int iBuffNum = 0;
        if (this.IsHaveTianQianBuff())
        {
            List<Games.ImpactModle.ClientImpactInfo> lstImpacts = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
            if (lstImpacts.Count > 0)
            {
                for (int i = 0; i < lstImpacts.Count; i++)
                {
                    Games.ImpactModle.ClientImpactInfo temp = lstImpacts[i];

                    if (temp.ImpactId == 9998)
                    {
                        m_TianQianValue.text = temp.OverLayCount.ToString();
                        iBuffNum = temp.OverLayCount;
                    }
                }
            }
        }
        else
        {
            m_TianQianValue.text = "0";
        }

        //加到提示面板上事件
        if (GameManager.gameManager.PlayerDataPool.PkValue == 0 && iBuffNum == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit,(int)FuncEventType.PkState);
        }

        CItem ItemTemp2 = new CItem();
        ItemTemp2.ItemId = 103000079;
        ItemTemp2.ItemCount = GetItemCount(103000079);

        m_TQItemIcon.ShowAddSprite(true);
        m_TQItemIcon.ChangeItem(ItemTemp2, m_BitNum2);
        m_TQItemIcon.SetButtonClick(new EventDelegate(TQGoShop));
    }

    /// <summary>
    /// Sums every backpack stack with a matching id, so items split across several slots are all
    /// counted.
    /// </summary>
    private int GetItemCount(int nItemId)
    {
        int totalnum = 0;
        List<CItem> lstItems = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < lstItems.Count; i++)
        {
            CItem temp = lstItems[i];
            if (temp.ItemId == nItemId)
            {
                totalnum += temp.ItemCount;
            }
        }
        return totalnum;
    }

    /// <summary>
    /// Uses one item if the player has any. Otherwise it opens the shop on the matching tab.
    /// </summary>
    public void QXBtnOnClick()
    {
        if (GetItemCount(103000078) > 0)
        {
            // Uses the item returned for this id. The count above may come from several stacks.
            CItem itemTemp1 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(103000078);
            Singleton<ObjManager>.Instance.MainPlayer.UseItem(itemTemp1, 1, false);
        }
        else
        {
            QXGoShop();
        }
    }

    public void QXGoShop()
    {
        UIManager.ShowUI(UIInfo.UIZhengBa, OpenOnCall_QX);
    }

    private void OpenOnCall_QX(bool bSync, object[] vParams)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ExShopBuyTab, 1030000780);//清新丹
        // Moves this panel far outside the view instead of closing it, so it keeps its state while
        // the shop is shown.
        UIManager.GetUIByUIInfo(UIInfo.UITipPkState).transform.localPosition = new Vector3(5000,5000,0);
    }

    public void TQBtnOnClick()
    {
        if (GetItemCount(103000079) > 0)
        {
            CItem itemTemp1 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(103000079);
            Singleton<ObjManager>.Instance.MainPlayer.UseItem(itemTemp1, 1, false);
        }
        else
        {
            TQGoShop();
        }
    }

    public void TQGoShop()
    {
        UIManager.ShowUI(UIInfo.UIZhengBa, OpenOnCall_TQ);
    }

    private void OpenOnCall_TQ(bool bSync, object[] vParams)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ExShopBuyTab, 1030000790);//满天丸
        // The panel is moved out of view here as well, the same way as for the other item.
        UIManager.GetUIByUIInfo(UIInfo.UITipPkState).transform.localPosition = new Vector3(5000, 5000, 0);
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI((int)UIInfo.UITipPkState);
    }
}
