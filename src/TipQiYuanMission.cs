/*
 * Shows the mission list tip by cloning a template into a grid, one QiYuanMissionItem row per
 * entry in the player's mission list. Rows refresh whenever the mission update event fires while
 * the component is subscribed. The first build always adds new rows. Later updates refill existing
 * grid children in order and add rows only when the list outgrows the grid.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class TipQiYuanMission : ComponentBase
{
    private XingYunData mXingyunData => GameManager.gameManager.PlayerDataPool.XingyunData;
    // Fields
    private UIScrollView m_MissionScrillView;
    private UIGrid m_MissionGrid;
    private GameObject m_MissionItemObj;
    private UICommonTitle m_title;

    // Methods
    private void InitInspector()
    {
        var attrs = GetAttrList().m_lstGameObj;
        m_MissionScrillView = attrs[0].GetComponent<UIScrollView>();
        m_MissionGrid = attrs[1].GetComponent<UIGrid>();
        m_MissionItemObj = attrs[2];
        m_title = CheckAndAddComp<UICommonTitle>(attrs[3], true, null);
        m_title.Init(606, true, false, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
    }

    public override void Awake()
    {
        InitInspector();
        // OnEnable and Start are called by hand from Awake; Start is called nowhere else, so the
        // rows are built once.
        OnEnable();
        Start();
    }

    private void Start()
    {
        InitMissinListAfterGet();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQiYuanMission, UpdateMissioList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQiYuanMission, UpdateMissioList);
    }

    private void InitMissinListAfterGet()
    {
        // A null or empty list adds no rows and leaves the grid and scroll view untouched.
        if (mXingyunData.MissionListData != null)
        {
            List<WELTATROXingYunMissionData> dataList = mXingyunData.MissionListData;
            if (dataList.Count > 0)
            {
                for (int i = 0; i < dataList.Count; i++)
                {
                    var obj = NGUITools.AddChild(m_MissionGrid.gameObject, m_MissionItemObj, false);
                    QiYuanMissionItem item = CheckAndAddComp<QiYuanMissionItem>(obj, true, null);
                    item.InitItem(dataList[i]);
                }
                // The grid is laid out once after every row exists, then the scroll view goes back
                // to its starting position for the new content.
                m_MissionGrid.Reposition();
                m_MissionScrillView.ResetPosition();
            }
        }
    }

    private void UpdateMissioList()
    {
        if (mXingyunData.MissionListData != null)
        {
            List<WELTATROXingYunMissionData> dataList = mXingyunData.MissionListData;
            if (dataList.Count > 0)
            {
                // Updates reuse rows by child index and add a row for each entry beyond them.
                for (int i = 0; i < dataList.Count; i++)
                {
                    // Example: with 3 children and 5 entries, entries 0 to 2 refill those children
                    // and entries 3 and 4 get new clones.
                    var obj = i < m_MissionGrid.transform.childCount ? m_MissionGrid.transform.GetChild(i).gameObject : NGUITools.AddChild(m_MissionGrid.gameObject, m_MissionItemObj, false);
                    QiYuanMissionItem item = CheckAndAddComp<QiYuanMissionItem>(obj, true, null);
                    item.InitItem(dataList[i]);
                }
                // Unlike the first build, the scroll position is left where the player had it.
                m_MissionGrid.Reposition();
            }
        }
    }
}
