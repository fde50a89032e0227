/*
 * Fills a drop-list tip with item slots when the Event_InitShengLingAllDropList event arrives.
 * Awake reads the display bit number, wires the widgets and title, and registers the listener. The
 * handler sorts the ids in descending order, adds one filled slot per id and pads with empty slots
 * up to twenty, then lays out the grid and resets the scroll view.
 */
using System;
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class TipShengLingDropBox : ComponentBase
{
    public UIScrollView m_DropScrollView;

    public UIGrid m_DropGrid;

    public GameObject m_DropItem;

    public UILabel m_HelpTitle;

    private int m_BitNum;

    private UICommonTitle m_Title;

    private void InitInspector()
    {
        List<GameObject> lstGameObj = transform.GetComponent<AttributeList>().m_lstGameObj;
        this.m_DropScrollView = lstGameObj[0].GetComponent<UIScrollView>();
        this.m_DropGrid = lstGameObj[1].GetComponent<UIGrid>();
        this.m_DropItem = lstGameObj[2];
        this.m_HelpTitle = lstGameObj[3].GetComponent<UILabel>();
        m_Title = base.CheckAndAddComp<UICommonTitle>(lstGameObj[4]);
        m_Title.Init(419, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
    }

    public override void Awake()
    {
        // Read before any slot is built, since every ChangeItem call passes it.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6801);
        this.InitInspector();
        // Calling OnEnable here registers the listener as soon as Awake runs.
        this.OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_InitShengLingAllDropList, this.InitShengLingAllDropList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_InitShengLingAllDropList, this.InitShengLingAllDropList);
    }

    private void InitShengLingAllDropList(List<int> vList)
    {
        // Sorts the caller's list in place in descending order: [3, 9, 5] becomes [9, 5, 3].
        vList.Sort((int left, int right) => right - left);
        for (int i = 0; i < vList.Count; i++)
        {
            // Slots are only added here, so earlier children of the grid stay in place.
            GameObject item = NGUITools.AddChild(this.m_DropGrid.gameObject, this.m_DropItem);
            UIItemCtrl itemCtrl = base.CheckAndAddComp<UIItemCtrl>(item);
            CItem cItem = new CItem();
            cItem.ItemId = vList[i];
            itemCtrl.ChangeItem(cItem, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            itemCtrl.SetLock(false);
        }
        // Pads up to twenty slots from this call: 7 ids add 13 empty slots, and 20 or more ids add
        // none.
        for (int j = vList.Count; j < 20; j++)
        {
            GameObject emptyItem = NGUITools.AddChild(this.m_DropGrid.gameObject, this.m_DropItem);
            base.CheckAndAddComp<UIItemCtrl>(emptyItem).ChangeItem(null, m_BitNum);
        }
        // The grid is laid out before the scroll view is reset, so the reset measures the new
        // slots.
        this.m_DropGrid.Reposition();
        this.m_DropScrollView.ResetPosition();
        this.m_HelpTitle.text = StrDictionary.GetClientDictionaryString(16013);
    }
}
