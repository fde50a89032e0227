/*
 * Shows the merged-server sign-in activity. While server time lies in [start, end), InitRightPanel
 * fills the description, a date-range label and one MergeSignInItem row per award id from StartId
 * + 1 to EndId of base 10101. Rows are ordered by the EMD_MergeSignInAward bit at each id's
 * offset: ids with a clear bit come first, then ids with a set bit. Update refreshes the countdown
 * text only when its seconds field changes. Event_ActivityAllPeopleUpdate, registered only while
 * enabled, rebuilds the list.
 */
using System;
using System.Text;
using Garrevex;
using UnityEngine;

public class MergeSignIn : ComponentBase
{
    public UIScrollView m_RewardList;
    private UIGrid m_RewardGrid;
    private GameObject m_RewardObj;
    private UILabel m_DayInfo;
    private UILabel m_Dic;
    private UISprite m_Icon;
    private UILabel m_TimeLable;
    private GameObject itemRoot01;

    private void InitAttr()
    {

        AttributeList tAttrList = gameObject.GetComponent<AttributeList>();
        m_RewardList = tAttrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_RewardGrid = tAttrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_RewardObj = tAttrList.m_lstGameObj[2];
        m_DayInfo = tAttrList.m_lstLabel[0];
        m_Dic = tAttrList.m_lstLabel[1];
        m_TimeLable = tAttrList.m_lstLabel[2];
        m_Icon = tAttrList.m_lstSprite[0];
    }

    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        InitPanel();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
    }

    /// <summary>
    /// Seconds value last drawn; -1 forces the first draw.
    /// </summary>
    int nTime1 = -1;
    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// Runs every frame from Update and once after each rebuild; after the end time it writes the
    /// closing text each frame.
    /// </summary>
    public void CountDown()
    {
        var endTime = GameManager.gameManager.ServerCfg.MergeSignInEndTime;

        var time = ServerTimeHelper.GetCurDateTime();
        if (time < endTime)
        {
            var span = endTime - time;
            if (nTime1 != span.Seconds)
            {
                nTime1 = span.Seconds;
                // The builder is taken from MyStrBuilder's pool and returned before the label is
                // set.
                StringBuilder strBuilder = MyStrBuilder.Get();
                // Days are left out when zero, but hours, minutes and seconds always appear.
                // Example: 0 d 5 h 0 m 9 s gives "5", Hour, "0", Minute, "9", Second.
                if (span.Days != 0)
                {
                    strBuilder.Append(span.Days);
                    strBuilder.Append(Utils.Day);
                }
                strBuilder.Append(span.Hours);
                strBuilder.Append(Utils.Hour);
                strBuilder.Append(span.Minutes);
                strBuilder.Append(Utils.Minute);
                strBuilder.Append(span.Seconds);
                strBuilder.Append(Utils.Second);
                string str = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);
                m_TimeLable.text = str;
            }
        }
        else
        {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    public bool IsOpenActivitySignIn()
    {
        var svrCfg = GameManager.gameManager.ServerCfg;
        DateTime time = ServerTimeHelper.GetCurDateTime();
        // Half-open window: the start time counts as open and the end time as closed.
        if (time >= svrCfg.MergeSignInStartTime && time < svrCfg.MergeSignInEndTime)
            return true;
        return false;
    }

    public void InitPanel()
    {
        var svrCfg = GameManager.gameManager.ServerCfg;

        // Outside the window no rows are built, though Update still runs the countdown.
        if (!IsOpenActivitySignIn())
        {
            return;
        }
        InitRightPanel();
    }

    public void InitRightPanel()
    {
        int BaseId = 10101;
        var vBase = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(BaseId);
        if (vBase == null)
            return;

        m_Dic.text = StrDictionary.GetClientDictionaryString(vBase.DicId);

        // The range label ends one day before the stored end time, e.g. an end on the 8th shows
        // the 7th.
        var endTime = GameManager.gameManager.ServerCfg.MergeSignInEndTime.AddDays(-1);

        var startTime = GameManager.gameManager.ServerCfg.MergeSignInStartTime;
        m_DayInfo.text =StrDictionary.GetClientDictionaryString(170041, 
            startTime.Month, startTime.Day, endTime.Month,endTime.Day);

        int nStart = vBase.StartId;
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        var vList = GetSortIds(vBase);
        for (int i = 0; i < vList.Count; ++i)
        {
            var vReward = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.GetDataById(vList[i]);
            if (vReward == null)
                continue;
            // The row index is the award id's last decimal digit, e.g. 10107 gives 7.
            var nIndex = vList[i] % 10;
            GameObject go = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardObj);
            var Compt = this.CheckAndAddComp<MergeSignInItem>(go);
            Compt.InitReward(vReward, nIndex);
        }
        m_RewardGrid.Reposition();
        CountDown();
    }

    public void UpdateShopInfo()
    {
        InitRightPanel();
    }

    /// <summary>
    /// Returns true when bit Index of EMD_MergeSignInAward is clear. Example: value 0b0101 gives
    /// true for Index 1 and false for Index 2.
    /// </summary>
    private bool GetMergeSignInRecord(int Index)
    {

        int vValue1 = GameManager.gameManager.MissionManager.Missions.
                     GetMissionDataById(EMissionDataId.EMD_MergeSignInAward);

        if ((vValue1 & 1 << Index) == 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Two passes over the same range. Example: StartId 10100, EndId 10103, with only bit 2 set,
    /// gives [10101, 10103, 10102]. A null base returns an empty list.
    /// </summary>
    private System.Collections.Generic.List<int> GetSortIds(Tab_SYHXianYuShengHuiBase vBase)
    {
        System.Collections.Generic.List<int> vAllList = new System.Collections.Generic.List<int>();

        if (vBase == null)
        {
            return vAllList;
        }
        for (int i = vBase.StartId + 1; i <= vBase.EndId; ++i)
        {
            if (GetMergeSignInRecord(i - vBase.StartId))
            {
                vAllList.Add(i);
            }
        }
        for (int i = vBase.StartId + 1; i <= vBase.EndId; ++i)
        {
            if (GetMergeSignInRecord(i - vBase.StartId) == false)
            {
                vAllList.Add(i);
            }
        }
        return vAllList;
    }
}
