/*
 * Shows the merged-server recharge reward list and a countdown to the activity's end. OnEnable
 * reads the selected base id from the player data pool. SwitchTag then resolves the reward table
 * through a mission-data value and starts a one-second timer that drives UpdateCoolDown.
 * UpdatePanel rebuilds the grid of MergeRechargeAndConsumeTag rows in three passes, ordered by
 * stage: stage 1, then stage 3, then stage 2. The Event_UpdateRechargeAndConsumePanel event also
 * calls UpdatePanel. SwitchTag must have set vCurBaseTab and vCurRechargeTab before GetStage or
 * UpdateTextureInfo give a result.
 */
using System;
using Garrevex;
using UnityEngine;

/// <summary>
/// 合服宏福活动-充值与消费
/// </summary>
public class MergeRechargeAndConsumePanel : ComponentBase
{
    private GameObject m_ItemObj;
    private UIGrid m_ItemGrid;
    private UILabel m_DescLabel1;
    private UILabel m_DescLabel2;
    private UILabel m_TimeLabel;
    /// <summary>
    /// Holding node created once in Awake and handed, together with the grid, to
    /// NGUITools.HideChildren and GetChild whenever rows are hidden or fetched.
    /// </summary>
    private GameObject itemRoot01;

    private GameObject m_Info;
    private GameObject m_TextureInfo;
    /// <summary>
    /// Both tables are assigned together only in SwitchTag, after both lookups succeed, and stay
    /// null until then.
    /// </summary>
    private Tab_SYHRechargeAndConsumeReward vCurRechargeTab = null;
    private Tab_RechargeAndConsumeBase vCurBaseTab = null;

    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRechargeAndConsumePanel, UpdatePanel);

        // Called last, once the fields and itemRoot01 exist, because OnClickTag leads into
        // UpdatePanel, which uses them.
        OnEnable();
    }

    private void InitAttr()
    {
        AttributeList tAttrList = GetAttrList();
        var lstLabel = tAttrList.m_lstLabel;
        // Depends on fixed AttributeList slots: game object 0 is the row template and 1 holds the
        // grid; labels 0 to 2 are the two descriptions and the timer.
        m_ItemObj = tAttrList.m_lstGameObj[0];
        m_ItemGrid = tAttrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_DescLabel1 = lstLabel[0];
        m_DescLabel2 = lstLabel[1];
        m_TimeLabel = lstLabel[2];
        m_Info = transform.Find("LabelInfo").gameObject;
        m_TextureInfo = transform.Find("TextureInfo").gameObject;
    }

    public override void OnEnable()
    {
        OnClickTag();
    }

    public override void OnDisable()
    {
        TimerManager.Inst.RemoveTimer(timerID);
        // Resetting to -1 lets SwitchTag create a fresh timer on the next enable.
        timerID = -1;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRechargeAndConsumePanel, UpdatePanel);
    }

    /// <summary>
    /// -1 means no timer is running; SwitchTag creates one only while this is negative.
    /// </summary>
    int timerID = -1;

    /// <summary>
    /// Runs every second from the timer with a null argument, and once directly from SwitchTag. The
    /// label starts at the largest non-zero unit: 1 day 2 h 3 m 4 s shows all four parts, while 45
    /// s shows only the seconds.
    /// </summary>
    public void UpdateCoolDown(object o)
    {
        ServerConfig svrCfg = GameManager.gameManager.ServerCfg;
        if (vCurBaseTab == null)
            return;
        TimeSpan span = TimeSpan.Zero;
        // Only base id 10106 gets an end time here; for any other id span stays zero and the label
        // shows zero seconds.
        if (vCurBaseTab.ID == 10106)
        {
            span = svrCfg.MergeTotalRechargeEndTime - ServerTimeHelper.GetCurDateTime();
        }

        if (span.Days > 0)
        {

            m_TimeLabel.text = span.Days.ToString() + Utils.Day + span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
        }
        else if (span.Hours > 0)
        {
            m_TimeLabel.text = span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;

        }
        else if (span.Minutes > 0)
        {
            m_TimeLabel.text = span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;

        }
        else if (span.TotalSeconds >= 0)
        {
            m_TimeLabel.text = span.Seconds.ToString() + Utils.Second;

        }
        else if (span.TotalSeconds < 0)
        {


            // Once the end time has passed, the label is replaced, the timer is removed so this
            // branch runs once per timer, and Event_CheckXianYuTag is fired.
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
            TimerManager.Inst.RemoveTimer(timerID);
            timerID = -1;
            CEventManager.Instance.FireEvent(EEventType.Event_CheckXianYuTag);

        }
    }

    /// <summary>
    /// Looks up the base table by id, then reads the mission data named by RewardMD; that stored
    /// value is the reward table id. If either lookup fails, the current tables and timer are left
    /// unchanged.
    /// </summary>
    private void SwitchTag(int nObjId)
    {
        Tab_RechargeAndConsumeBase vTab =
            DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(nObjId);
        if (vTab == null)
            return;
        var Id = GameManager.gameManager.MissionManager.Missions.
              GetMissionDataById((EMissionDataId)vTab.RewardMD);
        var vRechargeTab = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(Id);
        if (vRechargeTab == null)
            return;

        vCurBaseTab = vTab;
        vCurRechargeTab = vRechargeTab;
        // A timer is created only when none exists, so repeated enables or switches do not stack
        // timers.
        if (timerID < 0)
        {
            timerID = TimerManager.Inst.CreateTimer(0, 1f, -1, false, UpdateCoolDown);
        }
        // Fills the label at once instead of waiting for the first tick.
        UpdateCoolDown(null);
        UpdatePanel();
    }

    public void OnClickTag()
    {
        SwitchTag(GameManager.gameManager.PlayerDataPool.RechargeAndConsume);
    }

    public void UpdatePanel()
    {
        // An update event arriving before SwitchTag has set the tables leaves the panel as it is.
        if (vCurRechargeTab == null)
            return;
        NGUITools.HideChildren(m_ItemGrid, itemRoot01);
        // First pass adds stage 1 rows. Each pass uses the same filter: it skips indexes with no
        // Tab_SYHBonusByStage entry at AwardIndex + i or a negative gold threshold. So each index
        // yields at most one row. Example: stages [3, 1, 2] for indexes 0 to 2 produce the row
        // order 1, 0, 2.
        for (int i = 0; i < vCurRechargeTab.Count; i++)
        {
            var award = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vCurRechargeTab.AwardIndex + i);
            if (award == null)
                continue;
            int ngold = vCurRechargeTab.GoldList[i];
            if (ngold < 0)
                continue;
            int nStage = GetStage(i);
            if (nStage == 1)
            {
                GameObject go = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_ItemObj);
                var Compt = this.CheckAndAddComp<MergeRechargeAndConsumeTag>(go);
                Compt.Init(vCurRechargeTab, vCurBaseTab, nStage, i);
            }
        }
        // Second pass adds stage 3 rows, whose threshold has not been reached.
        for (int i = 0; i < vCurRechargeTab.Count; i++)
        {
            var award = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vCurRechargeTab.AwardIndex + i);
            if (award == null)
                continue;
            int ngold = vCurRechargeTab.GoldList[i];
            if (ngold < 0)
                continue;
            int nStage = GetStage(i);

            if (nStage == 3)
            {
                GameObject go = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_ItemObj);
                var Compt = this.CheckAndAddComp<MergeRechargeAndConsumeTag>(go);
                Compt.Init(vCurRechargeTab, vCurBaseTab, nStage, i);
            }
        }
        // Third pass adds stage 2 rows last.
        for (int i = 0; i < vCurRechargeTab.Count; i++)
        {
            var award = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vCurRechargeTab.AwardIndex + i);
            if (award == null)
                continue;
            int ngold = vCurRechargeTab.GoldList[i];
            if (ngold < 0)
                continue;
            int nStage = GetStage(i);

            if (nStage == 2)
            {
                GameObject go = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_ItemObj);
                var Compt = this.CheckAndAddComp<MergeRechargeAndConsumeTag>(go);
                Compt.Init(vCurRechargeTab, vCurBaseTab, nStage, i);
            }
        }
        m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vCurRechargeTab.DescStrId);
        // Shows the raw recharge count stored in mission data.
        m_DescLabel2.text = GameManager.gameManager.MissionManager.Missions.
          GetMissionDataById(EMissionDataId.EMD_MergeTotalRechargeCount).ToString();
        m_ItemGrid.Reposition();
        // Expects the grid's parent to carry a UIScrollView.
        m_ItemGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        UpdateTextureInfo();
    }

    /// <summary>
    /// Children of TextureInfo are named by base id; only the child matching vCurBaseTab.ID stays
    /// active. int.Parse throws if a child's name is not an integer.
    /// </summary>
    private void UpdateTextureInfo()
    {
        Transform Info = m_TextureInfo.transform;
        for (int i = 0; i < Info.childCount; ++i)
        {
            Transform obj = Info.GetChild(i);
            if (int.Parse(obj.name) == vCurBaseTab.ID)
            {
                obj.gameObject.SetActive(true);
            }
            else
            {
                obj.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Returns 1 when the count reached GoldList[nIndex] and bit nIndex of the stage value is
    /// clear, 2 when it is reached and the bit is set, and 3 when it is below. Example: count 500,
    /// threshold 300, bit set gives 2. For ids other than 10106, both mission ids stay EMD_Invalid.
    /// </summary>
    private int GetStage(int nIndex)
    {
        int nStage = 0;
        var MissionId = EMissionDataId.EMD_Invalid;
        var CountId = EMissionDataId.EMD_Invalid;
        if (vCurBaseTab.ID == 10106)
        {
            MissionId = EMissionDataId.EMD_MergeTotalRechargeStage;
            CountId = EMissionDataId.EMD_MergeTotalRechargeCount;
        }
        int CurStage = GameManager.gameManager.MissionManager.Missions.
          GetMissionDataById(MissionId);

        int cur = GameManager.gameManager.MissionManager.Missions.
          GetMissionDataById(CountId);

        if (cur >= vCurRechargeTab.GoldList[nIndex])
        {
            if (BitOperator.GetBitFlag(CurStage, nIndex) == true)
            {
                nStage = 2;
            }
            else
            {
                nStage = 1;
            }
        }
        else
        {
            nStage = 3;
        }
        return nStage;
    }
}
