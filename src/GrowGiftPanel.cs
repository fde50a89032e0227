/*
 * Two-tab gift panel for the ChengZhang and ZhanDou lists. It draws Tab_GrowUpBag rows with claim
 * states read from PlayerDataPool, plus two buy buttons and one extra reward. Awake caches the
 * widgets, registers the event handlers and draws the panel once. Each refresh runs
 * UpdateLiBaoState first, which sets the tab highlight and the buy or bought widgets.
 * UpdateShowItemList then filters the table by Type, puts claimed rows after the others and fills
 * pooled grid children. m_curSelectIsChengZhang is the shared state every refresh reads, and both
 * tab clicks and update events change it.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GrowGiftPanel : ComponentBase
{
    /// <summary>
    /// When true, rows with Type 2 are skipped; when false, rows with Type 1 are skipped.
    /// </summary>
    private bool m_curSelectIsChengZhang = true;
    /// <summary>
    /// These are read through on each access, so they always reflect the pool's current list.
    /// Element k holds the state of the k-th row left after filtering for that tab.
    /// </summary>
    private List<int> m_chengZhangDataList { get { return GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoStateList; } }
    private List<int> m_zhanDouDataList { get { return GameManager.gameManager.PlayerDataPool.ZhanDouLiBaoStateList; } }

    private GameObject m_growGiftSelect;
    private GameObject m_fightGiftSelect;
    private UIItemCtrl m_extraRewardItem;

    private GameObject m_grid;
    private GameObject m_giftItem;
    private GameObject m_growGiftAlreadyGetBtn;
    private GameObject m_fightGiftAlreadyGetBtn;
    private GameObject m_extraGiftAlreadyGetBtn;
    private GameObject m_extraGiftCanNotGetBtn;

    private UILabel m_growGiftBuyBtnLabel;
    private UILabel m_fightGiftBuyBtnLabel;

    private UIButton m_growGiftBuyBtn;
    private UIButton m_fightGiftBuyBtn;
    private UIButton m_extraRewardBtn;

    /// <summary>
    /// These lists are cleared and rebuilt on every UpdateShowItemList. m_otherStatesList runs in
    /// step with m_otherList, index for index.
    /// </summary>
    private List<Tab_GrowUpBag> m_alreadyGetList = new List<Tab_GrowUpBag>();
    private List<Tab_GrowUpBag> m_otherList = new List<Tab_GrowUpBag>();
    private List<int> m_otherStatesList = new List<int>();

    int bitNum;

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(16000);
        InitInspector();
        OnEnable();
        InitPanel();
    }

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameobject_arr = attrList.m_lstGameObj;

        // The indexes follow the prefab's AttributeList order.
        m_growGiftSelect = gameobject_arr[0];
        m_fightGiftSelect = gameobject_arr[1];
        m_extraRewardItem = this.CheckAndAddComp<UIItemCtrl>(gameobject_arr[2]);

        m_grid = gameobject_arr[3];
        m_giftItem = gameobject_arr[4];
        m_growGiftAlreadyGetBtn = gameobject_arr[5];
        m_fightGiftAlreadyGetBtn = gameobject_arr[6];
        m_extraGiftAlreadyGetBtn = gameobject_arr[7];
        m_extraGiftCanNotGetBtn = gameobject_arr[8];

        m_growGiftBuyBtnLabel = attrList.m_lstLabel[0];
        m_fightGiftBuyBtnLabel = attrList.m_lstLabel[1];

        List<UIButton> button_arr = attrList.m_lstUIButton;
        // The button list order is: 0 and 1 are the tabs, 2 and 3 the buy buttons, 4 the extra
        // reward and 5 help.
        button_arr[0].onClick.Add(new EventDelegate(OnGrowGiftClick));
        button_arr[1].onClick.Add(new EventDelegate(OnFightGiftClick));
        m_growGiftBuyBtn = button_arr[2];
        m_growGiftBuyBtn.onClick.Add(new EventDelegate(OnGrowGiftBuyBtnClick));
        m_fightGiftBuyBtn = button_arr[3];
        m_fightGiftBuyBtn.onClick.Add(new EventDelegate(OnFightGiftBuyBtnClick));
        m_extraRewardBtn = button_arr[4];
        m_extraRewardBtn.onClick.Add(new EventDelegate(OnExtraRewardBtnClick));
        button_arr[5].onClick.Add(new EventDelegate(OnHelpBtnClick));
    }

    public override void OnEnable()
    {
        // Each registration has a matching UnRegisterEvent in OnDisable that uses the same
        // handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChengZhangLiBaoUpdate, UpdateChengZhangLiBao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ZhanDouLiBaoUpdate, UpdateZhanDouLiBao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChengZhangLiBaoExtraRewardUpdate, UpdateExtraReward);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChengZhangLiBaoUpdate, UpdateChengZhangLiBao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ZhanDouLiBaoUpdate, UpdateZhanDouLiBao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChengZhangLiBaoExtraRewardUpdate, UpdateExtraReward);
    }

    void InitPanel()
    {
        UpdateLiBaoState();
        UpdateExtraReward();
        UpdateShowItemList();

        // Each label shows the ConsumeMoney of row 1001 or 2001, the same IDs that the two buy
        // buttons send.
        m_growGiftBuyBtnLabel.text = DataInstance<Tab_GrowUpBag>.Instance.GetDataById(1001).ConsumeMoney.ToString();
        m_fightGiftBuyBtnLabel.text = DataInstance<Tab_GrowUpBag>.Instance.GetDataById(2001).ConsumeMoney.ToString();

        CItem item = new CItem();
        // The extra reward icon uses a fixed item ID. Its count is the Param of client config row
        // 20010.
        item.ItemId = 150000009;
        item.ItemCount = DataInstance<Tab_ClientConfig>.Instance.GetDataById(20010).Param;

        m_extraRewardItem.ChangeItem(item, bitNum);
        m_extraRewardItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    /// <summary>
    /// Handles the ChengZhang update event. It switches to that tab even if ZhanDou was showing,
    /// then redraws.
    /// </summary>
    void UpdateChengZhangLiBao()
    {
        m_curSelectIsChengZhang = true;
        UpdateLiBaoState();
        UpdateShowItemList();
    }

    /// <summary>
    /// Handles the ZhanDou update event, switching to that tab and redrawing in the same way.
    /// </summary>
    void UpdateZhanDouLiBao()
    {
        m_curSelectIsChengZhang = false;
        UpdateLiBaoState();
        UpdateShowItemList();
    }

    void UpdateExtraReward()
    {
        // A value outside 0 to 2 leaves the three extra reward widgets unchanged.
        switch (GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoExtraRewardState)//0-未达到领取条件 1-未领取 2-已领取
        {
            case 0://不可领取
                m_extraRewardBtn.gameObject.SetActive(false);
                m_extraGiftAlreadyGetBtn.SetActive(false);
                m_extraGiftCanNotGetBtn.SetActive(true);
                break;
            case 1:
                m_extraRewardBtn.gameObject.SetActive(true);
                m_extraGiftAlreadyGetBtn.SetActive(false);
                m_extraGiftCanNotGetBtn.SetActive(false);
                break;
            case 2://已领取
                m_extraRewardBtn.gameObject.SetActive(false);
                m_extraGiftAlreadyGetBtn.SetActive(true);
                m_extraGiftCanNotGetBtn.SetActive(false);
                break;
        }
    }

    void UpdateLiBaoState()
    {
        if (m_curSelectIsChengZhang)
        {
            m_growGiftSelect.SetActive(true);
            m_fightGiftSelect.SetActive(false);
        }
        else
        {
            m_growGiftSelect.SetActive(false);
            m_fightGiftSelect.SetActive(true);
        }

        // Only element 0 decides whether the gift counts as bought. Any nonzero value means
        // bought, and an empty list shows the buy button.
        if (m_chengZhangDataList.Count > 0)
        {
            if (m_chengZhangDataList[0] != 0)
            {
                m_growGiftBuyBtn.gameObject.SetActive(false);
                m_growGiftAlreadyGetBtn.SetActive(true);
            }
            else
            {
                m_growGiftBuyBtn.gameObject.SetActive(true);
                m_growGiftAlreadyGetBtn.SetActive(false);
            }
        }
        else
        {
            m_growGiftBuyBtn.gameObject.SetActive(true);
            m_growGiftAlreadyGetBtn.SetActive(false);
        }

        if (m_zhanDouDataList.Count > 0)
        {
            if (m_zhanDouDataList[0] != 0)
            {
                m_fightGiftBuyBtn.gameObject.SetActive(false);
                m_fightGiftAlreadyGetBtn.SetActive(true);
            }
            else
            {
                m_fightGiftBuyBtn.gameObject.SetActive(true);
                m_fightGiftAlreadyGetBtn.SetActive(false);
            }
        }
        else
        {
            m_fightGiftBuyBtn.gameObject.SetActive(true);
            m_fightGiftAlreadyGetBtn.SetActive(false);
        }
    }

    /// <summary>
    /// 道具列表更新
    /// </summary>
    void UpdateShowItemList()
    {
        // Example on the ChengZhang tab with table Types [1, 2, 1] and states [2, 1]. Row 0 has
        // state 2 and goes to m_alreadyGetList. Row 1 is skipped. Row 2 takes state index 1, whose
        // value is 1, and goes to m_otherList. The grid then shows row 2 first and row 0 last.
        List<Tab_GrowUpBag> dataList = DataInstance<Tab_GrowUpBag>.Instance.ListData;
        int curGrowIndex = 0;
        m_alreadyGetList.Clear();
        m_otherList.Clear();
        m_otherStatesList.Clear();
        for (int i = 0; i < dataList.Count; ++i)
        {
            Tab_GrowUpBag data = dataList[i];
            if (m_curSelectIsChengZhang)
            {
                if (data.Type == 2)
                {
                    continue;
                }
                // Rows past the end of the state list get state 0.
                if (m_chengZhangDataList.Count > curGrowIndex)
                {
                    if (m_chengZhangDataList[curGrowIndex] == 2)//已领取
                    {
                        m_alreadyGetList.Add(data);
                    }
                    else
                    {
                        m_otherList.Add(data);
                        m_otherStatesList.Add(m_chengZhangDataList.Count > curGrowIndex ? m_chengZhangDataList[curGrowIndex] : 0);
                    }
                }
                else
                {
                    m_otherList.Add(data);
                    m_otherStatesList.Add(m_chengZhangDataList.Count > curGrowIndex ? m_chengZhangDataList[curGrowIndex] : 0);
                }
            }
            else
            {
                if (data.Type == 1)
                {
                    continue;
                }
                if (m_zhanDouDataList.Count > curGrowIndex)
                {
                    if (m_zhanDouDataList[curGrowIndex] == 2)
                    {
                        m_alreadyGetList.Add(data);
                    }
                    else
                    {
                        m_otherList.Add(data);
                        m_otherStatesList.Add(m_zhanDouDataList.Count > curGrowIndex ? m_zhanDouDataList[curGrowIndex] : 0);
                    }
                }
                else
                {
                    m_otherList.Add(data);
                    m_otherStatesList.Add(m_zhanDouDataList.Count > curGrowIndex ? m_zhanDouDataList[curGrowIndex] : 0);
                }
            }

            // This counts only the rows kept, so it indexes the state list by filtered position,
            // not by table position.
            curGrowIndex++;
        }

        // curShow walks the grid children. When the grid runs out of children, a clone of
        // m_giftItem is added, so the pool grows and never shrinks.
        int curShow = 0;
        Transform tr = m_grid.transform;
        for (int i = 0; i < m_otherList.Count; ++i)
        {
            Tab_GrowUpBag data = m_otherList[i];
            if (curShow + 1 > tr.childCount)
            {
                GameObject go = NGUITools.AddChild(m_grid, m_giftItem);
                this.CheckAndAddComp<GrowGiftItem>(go).Init(data, m_otherStatesList[i]);
            }
            else
            {
                GameObject go = tr.GetChild(curShow).gameObject;
                if (!go.activeSelf)
                {
                    go.SetActive(true);
                }
                this.CheckAndAddComp<GrowGiftItem>(go).Init(data, m_otherStatesList[i]);
            }
            curShow++;
        }

        // Claimed rows always come after the others and are drawn with state 2.
        for (int i = 0; i < m_alreadyGetList.Count; ++i)
        {
            Tab_GrowUpBag data = m_alreadyGetList[i];
            if (curShow + 1 > tr.childCount)
            {
                GameObject go = NGUITools.AddChild(m_grid, m_giftItem);
                this.CheckAndAddComp<GrowGiftItem>(go).Init(data, 2);
            }
            else
            {
                GameObject go = tr.GetChild(curShow).gameObject;
                if (!go.activeSelf)
                {
                    go.SetActive(true);
                }
                this.CheckAndAddComp<GrowGiftItem>(go).Init(data, 2);
            }
            curShow++;
        }

        // curGrowIndex equals the number of rows just shown. For example, going from a tab with 6
        // rows to one with 4 hides children 4 and 5.
        for (int i = curGrowIndex; i < tr.childCount; ++i)
        {
            tr.GetChild(i).gameObject.SetActive(false);
        }
    }

    void OnGrowGiftClick()
    {
        // Returns early when this tab is already selected, so there is no sound, redraw or scroll
        // reset.
        if (m_curSelectIsChengZhang)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        m_curSelectIsChengZhang = true;
        UpdateLiBaoState();
        UpdateShowItemList();
        // The grid's content changed, so its parent scroll view is moved back to the start.
        m_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    void OnFightGiftClick()
    {
        if (!m_curSelectIsChengZhang)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        m_curSelectIsChengZhang = false;
        UpdateLiBaoState();
        UpdateShowItemList();
        m_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    void OnGrowGiftBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Only the tab highlight and buy widgets refresh here. The grid keeps its current rows
        // until UpdateShowItemList runs.
        if (!m_curSelectIsChengZhang)
        {
            m_curSelectIsChengZhang = true;
            UpdateLiBaoState();
        }

        CG_ChengZhangLibaoBuyTest_Ask msg = new CG_ChengZhangLibaoBuyTest_Ask();
        msg.IdData = 1001;
        NetworkSystem.Instance.SendMessage(msg);
    }

    void OnFightGiftBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (m_curSelectIsChengZhang)
        {
            m_curSelectIsChengZhang = false;
            UpdateLiBaoState();
        }

        CG_ChengZhangLibaoBuyTest_Ask msg = new CG_ChengZhangLibaoBuyTest_Ask();
        msg.IdData = 2001;
        NetworkSystem.Instance.SendMessage(msg);
    }

    void OnExtraRewardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // This request carries no ID field.
        CG_ChengZhangLibaoAdd_Ask msg = new CG_ChengZhangLibaoAdd_Ask();
        NetworkSystem.Instance.SendMessage(msg);
    }

    void OnHelpBtnClick()
    {
        String message = StrDictionary.GetClientDictionaryString(16000053);
        // Literal backslash-n pairs in the first dictionary string become real newlines. The
        // second string is passed unchanged.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(16000052).Replace("\\n", "\n"), message, NGUIText.Alignment.Left);
    }
}
