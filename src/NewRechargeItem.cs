/*
 * Shows one reward tier row: the recharge amount needed, the reward items, and a button whose
 * state depends on the player's record for the activity. Init fills the row from a Tab_RechargeNew
 * row and, for the job-specific reward, uses a class index worked out in Awake. UpdateBtnState
 * sets mHasGotId, which NewRecharge's grid sorts by. The claim button checks the configured end
 * time and then sends a claim request carrying the activity id and the tier id, and the other
 * button opens another UI.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NewRechargeItem : ComponentBase
{
    private UILabel m_MoneyLabel;
    private UIGrid m_Grid;
    private GameObject m_ItemObj;
    private UIButton m_CanOpenBtn;
    private UIButton m_NoOpenBtn;
    private GameObject m_OpenedObj;
    private Tab_RechargeNew m_NewRechTab;
    private int m_BitNum;
    private GameObject itemRoot01;
    /// <summary>
    /// Refers to the pool's record list set in OnEnable, so Init must run after Awake.
    /// </summary>
    private List<WELTATRORechargeActivityData> NewRchargeData;

    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // This bit value is passed to every ChangeItem call for the reward icons.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6001);

        AttributeList attrlist = GetAttrList();
        m_MoneyLabel = attrlist.m_lstGameObj[1].GetComponent<UILabel>();
        m_Grid = attrlist.m_lstGameObj[4].GetComponent<UIGrid>();
        m_ItemObj = attrlist.m_lstGameObj[5];
        m_CanOpenBtn = attrlist.m_lstGameObj[6].GetComponent<UIButton>();
        m_NoOpenBtn = attrlist.m_lstGameObj[7].GetComponent<UIButton>();
        m_OpenedObj = attrlist.m_lstGameObj[8];

        m_CanOpenBtn.onClick.Add(new EventDelegate(OnClickOpen));
        m_NoOpenBtn.onClick.Add(new EventDelegate(OnClickRecharge));

        int vMenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        // Integer division turns the class value into a list index, e.g. 23 / 10 - 1 = 1; Init
        // uses it to index ItemByJobList.
        menPaiType = vMenPai / 10 - 1;

        OnEnable();
    }
    public override void OnEnable()
    {
        NewRchargeData = GameManager.gameManager.PlayerDataPool.NewRechareDataList;
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(Tab_RechargeNew vTab, int activityId)
    {
        if(vTab == null)
        {
            return;
        }
        m_NewRechTab = vTab;
        tabId = vTab.Id;

        ActivityId = activityId;
        // The base id is needed later by OnClickOpen to look up the end time.
        baseTabID = GetBaseIdByActivityId();
        m_MoneyLabel.text = vTab.Glod.ToString();

        List<int> showListId = new List<int>();
        List<int> showListCount = new List<int>();
        // A job-specific item, if present, is shown first with a count of 1.
        if(vTab.ItemByJobList[menPaiType] != -1)
        {
            showListId.Add(vTab.ItemByJobList[menPaiType]);
            showListCount.Add(1);
        }

        for (int i = 0; i < vTab.RewardItemIdList.Count; i++)
        {
            // A reward pair is dropped only when both its id and its count are -1.
            if(vTab.RewardItemIdList[i] !=-1 || vTab.RewardItemNumList[i] !=-1)
            {
                showListId.Add(vTab.RewardItemIdList[i]);
                showListCount.Add(vTab.RewardItemNumList[i]);
            }
        }
        // Hides the old icons so that GetChild can reuse them for this tier.
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);

        for (int i = 0; i < showListId.Count; i++)
        {
            GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(item);
            CItem cItem = new CItem();
            cItem.ItemId = showListId[i];
            cItem.ItemCount = showListCount[i];
            itemCtrl.ChangeItem(cItem,m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        m_Grid.Reposition();
        // Must run after m_NewRechTab is set, since the state compares against its Id and Glod.
        UpdateBtnState();
    }

    private int GetBaseIdByActivityId()
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if (cfg.NewRechargeActivities == null)
        {
            return -1;
        }
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if (cfg.NewRechargeActivities[i].ActivityId == ActivityId)
            {
                return cfg.NewRechargeActivities[i].BaseId;
            }
        }
        return -1;
    }

    /// <summary>
    /// 更新按钮状态
    /// </summary>
    void UpdateBtnState()
    {
        // All three state objects are hidden first so that exactly one is shown afterwards.
        m_CanOpenBtn.gameObject.SetActive(false);
        m_NoOpenBtn.gameObject.SetActive(false);
        m_OpenedObj.SetActive(false);


        List<int> hasGot = new List<int>();
        // Stays -1 with no record, so even a tier of 0 shows as not reached.
        int rechargeCount = -1;
        for (int i = 0; i < NewRchargeData.Count; i++)
        {
            if(NewRchargeData[i].Id == ActivityId)
            {
                rechargeCount = NewRchargeData[i].YuanBao;
                hasGot.AddRange(NewRchargeData[i].Rewards);
            }
        }

        // A claimed tier is shown as opened (mHasGotId 1), a reached tier as claimable (-1) and
        // anything else as still needing recharge (0).
        if (hasGot.Contains(m_NewRechTab.Id))
        {
            m_OpenedObj.gameObject.SetActive(true);
            mHasGotId = 1;
        }
        else if (rechargeCount >= m_NewRechTab.Glod)
        {
            m_CanOpenBtn.gameObject.SetActive(true);
            mHasGotId = -1;
        }
        else
        {
            m_NoOpenBtn.gameObject.SetActive(true);
            mHasGotId = 0;
        }
    }

    DateTime GetEndTime(int baseId)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if (cfg.NewRechargeActivities == null)
        {
            return new DateTime(1970,1,1);
        }
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if (cfg.NewRechargeActivities[i].BaseId == baseId)
            {
                return new DateTime(cfg.NewRechargeActivities[i].EndTime);
            }
        }
        return new DateTime(1970, 1, 1);
    }

    public void OnClickRecharge()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(881);

    }

    public void OnClickOpen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        DateTime endTime = GetEndTime(baseTabID);
        // A strictly later time is treated as ended; an unknown base id gives 1970-01-01, so the
        // tip is shown.
        if (curTime > endTime)
        {
            MessageTipManager.ShowTips(151008);
            return;
        }
        CG_RechargeActivity_Ask cG_RechargeActivity_Ask = new CG_RechargeActivity_Ask();
        cG_RechargeActivity_Ask.ActivityId = ActivityId;
        // Action 1 claims the tier whose id is sent in Param.
        cG_RechargeActivity_Ask.Action = 1;
        cG_RechargeActivity_Ask.Param = m_NewRechTab.Id;
        NetworkSystem.Instance.SendMessage(cG_RechargeActivity_Ask);
    }

    int ActivityId = -1;
    int baseTabID = -1;
    /// <summary>
    /// Sort key read by NewRecharge.CustomCompare; it keeps -1 until UpdateBtnState runs.
    /// </summary>
    public int mHasGotId = -1;
    /// <summary>
    /// Secondary sort key, set from the tier id in Init.
    /// </summary>
    public int tabId = -1;
    int menPaiType = -1;
}
