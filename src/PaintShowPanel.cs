/*
 * Reveals a list of items one at a time after Event_InitPaintShowPanel delivers id and count
 * lists. Init copies the lists, hides earlier items and starts a timer. Each ShowItem call adds
 * one PaintShowItem to the grid with an effect and a sound, and once the index passes the end the
 * timer is removed. The listener is registered in OnEnable and removed in OnDisable, which
 * OnDestroy also calls.
 */
using Games;
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

class PaintShowPanel : ComponentBase
{
    /// <summary>
    /// Handle of the reveal timer; -1 until Init first starts one.
    /// </summary>
    private int m_TimerNum = -1;
    public UIGrid m_Grid;
    /// <summary>
    /// Index of the next item ShowItem will add; reset to 0 by each Init.
    /// </summary>
    private int nIndex = 0;
    private List<int> vItemIdList;
    private List<int> vItemNumList;
    private GameObject itemRoot01;
    public GameObject m_TreasureShowItem;


    public override void Awake()
    {
        // 初始化界面
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        vItemIdList = new List<int>();
        vItemNumList = new List<int>();
        AttributeList mAttributeList = GetAttrList();
        m_Grid = mAttributeList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TreasureShowItem = mAttributeList.m_lstGameObj[1];
        mAttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOk));
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>, List<int>>(EEventType.Event_InitPaintShowPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>, List<int>>(EEventType.Event_InitPaintShowPanel, Init);
    }

    public override void OnDestroy()
    {
        Utils.RemoveButtonOnClickEnvent(transform.GetComponent<AttributeList>().m_lstUIButton[0]);
        OnDisable();
        m_Grid = null;
        m_TreasureShowItem = null;
        vItemIdList = null;
        vItemNumList = null;
    }

    public void Init(List<int> ItemIDs, List<int> ItemCounts)
    {
        if (vItemIdList == null)
            vItemIdList = new List<int>();
        else
            vItemIdList.Clear();
        if (vItemNumList== null)
            vItemNumList = new List<int>();
        else
            vItemNumList.Clear();

        //清除UI创建的item
        NGUITools.HideChildren(m_Grid, itemRoot01);

        nIndex = 0;
        // Null input returns before any timer change; a timer still running from an earlier Init
        // finds the cleared lists on its next call and removes itself.
        if (ItemIDs == null || ItemCounts == null)
        {
            LogModule.DebugLog("後端傳過來的道具為空。");
            return;
        }
        vItemIdList.AddRange(ItemIDs);
        vItemNumList.AddRange(ItemCounts);
        // The old timer is removed before the new one starts, so a second Init restarts the reveal
        // instead of running two at once.
        RemoveTimer(m_TimerNum);
        m_TimerNum = CreateAndAddTimer(0, 0.2f, -1, false, ShowItem, null, null);
    }

    public void ShowItem(object o)
    {            
        if (nIndex >= vItemIdList.Count)
        {
            RemoveTimer(m_TimerNum);
            return;
        }
        GameObject m_ItemObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_TreasureShowItem);
        PaintShowItem mPaintShowItem = this.CheckAndAddComp<PaintShowItem>(m_ItemObj, true);
        // vItemNumList is read at the same index, so ItemCounts needs at least as many entries as
        // ItemIDs.
        mPaintShowItem.Init(vItemIdList[nIndex], vItemNumList[nIndex]);
        m_Grid.Reposition();
        nIndex++;

        GameObject m_EffectPoint = m_ItemObj.transform.Find("EffectPoint").gameObject;
        // A window whose EffectPoint already has a child gets no second effect.
        if (m_EffectPoint.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", m_EffectPoint, 0, "BG_UI_baoxiang_03", 5000);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22013, 1.0f);
    }

    public void OnClickOk()
    {
        UIManager.CloseUI(599);
        UIManager.CloseAllTipUI();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
    }
}
