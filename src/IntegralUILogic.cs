/*
 * Builds the scrollable list of currencies the player has unlocked, one IntegralItem row per
 * Tab_CurrencyBase record that passes GetIntegralList. Clicking a row moves the select marker to
 * it and opens UI 163 with that row's record. Once that UI opens, the record is passed on through
 * Event_UpateTipIntegral, which TipIntegral listens for to fill its name and description.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class IntegralUILogic : ComponentBase
{
    public UIScrollView m_IntegralScrollView;
    public UIGrid m_IntegralGrid;
    public GameObject m_IntegralItemObj;

    //判断解锁条件类型
    private enum ECurrencyLimitType
    {
        Type_Level=0,
        Type_Realm=1
    }
    
    private GameObject itemRoot01;

    public override void Awake()
    {
        // The node is made only once, so repeated Awake calls keep passing the same root to the
        // NGUITools calls below.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        UpdateIntegralList();
    }

    #region 游戏逻辑

    public void UpdateIntegralList()
    {
        List<Tab_CurrencyBase> dataList = GetIntegralList();
        // An empty result leaves the grid untouched, so rows from an earlier call stay visible.
        if (dataList != null && dataList.Count > 0)
        {
            NGUITools.HideChildren(m_IntegralGrid, itemRoot01, 0);
            for (int i = 0; i < dataList.Count; i++)
            {
                GameObject item = NGUITools.GetChild(m_IntegralGrid.gameObject, itemRoot01, m_IntegralItemObj);
                IntegralItem script = CheckAndAddComp<IntegralItem>(item);
                script.InitItem(dataList[i]);
                // Assigning rather than adding the handler means a row passed through here more
                // than once still calls ItemBtnOnClcik once per click.
                UIEventListener.Get(item).onClick = ItemBtnOnClcik;
            }

            m_IntegralGrid.Reposition();
            m_IntegralScrollView.ResetPosition();
        }
    }

    private void ItemBtnOnClcik(GameObject vObj)
    {
        Transform TmpTransform = m_IntegralGrid.transform;
        // Every grid child is cleared first, so only the clicked row ends up showing its select
        // marker.
        for (int i = 0; i < TmpTransform.childCount; i++)
        {
            CheckAndAddComp<IntegralItem>(TmpTransform.GetChild(i).gameObject).SetSelectFalse();
        }

        CheckAndAddComp<IntegralItem>(vObj).SetSelectTrue();
        UIManager.ShowUI(163, OpenUIOnCall_Integral, CheckAndAddComp<IntegralItem>(vObj).IntegralData);
    }

    void OpenUIOnCall_Integral(bool bSync, object[] vParam)
    {
        Tab_CurrencyBase vData = vParam[0] as Tab_CurrencyBase;
        
        CEventManager.Instance.FireEvent(EEventType.Event_UpateTipIntegral, vData);
    }

    private List<Tab_CurrencyBase> GetIntegralList()
    {
        List<Tab_CurrencyBase> dataList = new List<Tab_CurrencyBase>();
        List<Tab_CurrencyBase> list = DataInstance<Tab_CurrencyBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_CurrencyBase itemdata = list[i];
            // UnlockType -1 is always listed. Type 0 compares player level and type 1 the realm
            // AdvancedData ID against UnlockParam, and any other type is left out. With an
            // UnlockParam of 30, a level 29 player does not see the entry and a level 30 player
            // does.
            if (itemdata.UnlockType == -1)
            {
                dataList.Add(itemdata);
            }
            else
            {
                bool unLock = false;
                switch (itemdata.UnlockType)
                {
                    case (int)ECurrencyLimitType.Type_Level:
                    {
                        unLock = GameManager.gameManager.PlayerDataPool.AttrData.Level >= itemdata.UnlockParam;
                        break;
                    }
                    case (int)ECurrencyLimitType.Type_Realm:
                    {
                        unLock = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >=
                                 itemdata.UnlockParam;
                        break;
                    }
                    default:
                        break;
                }

                if (unLock)
                {
                    dataList.Add(itemdata);
                }
            }
        }

        return dataList;
    }

    #endregion

    public void CLoseUIBtnOnClick()
    {
        // Closes UI 162, a different ID from the 163 that row clicks open.
        UIManager.CloseUI(162);
    }
}
