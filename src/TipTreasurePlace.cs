//宝匣选择界面

using System;
using UnityEngine;

using Garrevex;
using Games.Item;

public class TipTreasurePlace : ComponentBase
{
    /// <summary>
    /// The selected reward in the two-item layout: -1 means nothing is chosen, 0 the first item and
    /// 1 the second. It is sent as the claim request's Index.
    /// </summary>
    private int m_Index = -1;//领取内容

    private GameObject m_OneObj;
    private GameObject m_TwoObj;

    private UIItemCtrl m_Item0;
    private UIItemCtrl m_Item1;
    private UIItemCtrl m_Item2;

    private Tab_SYHCangBaoHuiAward m_Data;
    private AttributeList list;

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_SYHCangBaoHuiAward>(EEventType.Event_InitTipTreasurtePlace, InitTipTreasurtePlace);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_SYHCangBaoHuiAward>(EEventType.Event_InitTipTreasurtePlace, InitTipTreasurtePlace);
    }

    /// <summary>
    /// Unregisters through OnDisable, so the event handler is also removed when the component is
    /// destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Runs its body once per instance and returns as soon as the attribute list is cached. It
    /// expects the GameObjects in the order single layout, double layout, then three item slots,
    /// and the buttons in the order close, claim, close.
    /// </summary>
    private void InitAttr()
    {
        if (list != null)
            return;

        list = GetAttrList();

        m_OneObj = list.m_lstGameObj[0];
        m_TwoObj = list.m_lstGameObj[1];

        m_Item0 = CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[2]);

        m_Item1 = CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[3]);
        m_Item2 = CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[4]);

        list.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(GetBtnOnClick));

        list.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
    }

    /// <summary>
    /// Receives the config row fired by TreasurePlaceBoxItem after that class shows this UI.
    /// Resetting m_Index stops a choice made for a previous box from carrying over.
    /// </summary>
    private void InitTipTreasurtePlace(Tab_SYHCangBaoHuiAward vData)
    {
        m_Index = -1;
        m_Data = vData;

        Tab_SYHBonusByStage data = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(m_Data.BounuID);
        if (data != null)
        {
            // An id of -1 in the second slot means the stage bonus has a single item, shown in the
            // single layout. Otherwise both items go into the double layout and the player must
            // pick one.
            if (data.ItemIDList[1] == -1)
            {
                m_OneObj.SetActive(true);
                m_TwoObj.SetActive(false);
                //单物品
                CItem vItem = new CItem();
                vItem.ItemId = data.ItemIDList[0];
                vItem.ItemCount = data.ItemNumList[0];
                vItem.BindFlag = true;
                m_Item0.ChangeItem(vItem);
                m_Item0.m_ShowGetPath = false;
                m_Item0.SetShowGetWay(false);
            }
            else
            {
                m_TwoObj.SetActive(true);
                m_OneObj.SetActive(false);
                //多物品  
                CItem vItem = new CItem();
                vItem.ItemId = data.ItemIDList[0];
                vItem.ItemCount = data.ItemNumList[0];
                vItem.BindFlag = true;
                m_Item1.ChangeItem(vItem);
                m_Item1.m_ShowGetPath = false;
                m_Item1.SetShowGetWay(false);

                CItem vItem2 = new CItem();
                vItem2.ItemId = data.ItemIDList[1];
                vItem2.ItemCount = data.ItemNumList[1];
                vItem2.BindFlag = true;
                m_Item2.ChangeItem(vItem2);
                m_Item2.m_ShowGetPath = false;
                m_Item2.SetShowGetWay(false);
            }
        }
    }

    //便捷物品item点击
    public void Item1BtnOnClick()
    {
        m_Index = 0;
        // A click on the item that is already selected is passed on to that item's own click
        // handler; the selection is then made exclusive.
        if (m_Item1.IsSelect)
        {
            m_Item1.BtnOnClick();
        }
        m_Item1.SetSelect(true);
        m_Item2.SetSelect(false);

    }

    //宗师物品item点击
    public void Iten2BtnOnClick()
    {
        m_Index = 1;
        // Same pattern as the first item: a repeat click reaches the item's handler, and the
        // selection then moves to this item only.
        if (m_Item2.IsSelect)
        {
            m_Item2.BtnOnClick();
        }
        m_Item1.SetSelect(false);
        m_Item2.SetSelect(true);
    }

    //关闭界面
    public void CloseUIBtnOnClick()
    {
        // Uses the same id that TreasurePlaceBoxItem passes to UIManager.ShowUI.
        UIManager.CloseUI(350);
    }

    //领取按钮点击
    public void GetBtnOnClick()
    {
        CG_TreasurePlace_Ask p = new CG_TreasurePlace_Ask();

        p.OptType = (int)EActTreasurePlaceBoxType.ActTreasurePlaceBoxType_GetPointBox;
        p.BoxId = m_Data.ID;

        // The active layout was set in InitTipTreasurtePlace. For example, with two items and the
        // second picked, Index 1 is sent; with nothing picked, a tip is shown and the UI stays
        // open. A single item always sends Index 0.
        if (m_TwoObj.activeSelf)
        {
            if (m_Index == -1)
            {
                MessageTipManager.ShowTips((int)EStrTable.eStr_None_Select_Reward);
                return;
            }
            p.Index = m_Index;
            NetworkSystem.Instance.SendMessage(p);
            CloseUIBtnOnClick();
        }
        else
        {
            p.Index = 0;
            NetworkSystem.Instance.SendMessage(p);
            CloseUIBtnOnClick();
        }
    }
}
