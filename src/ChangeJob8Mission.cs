/*
 * Lists every mission in the ChangeJob8Mission table along with its progress data, building one
 * ChangeJob8MissionItem per row in a pooled grid. The list is rebuilt on the mission tip update
 * event. The grid's custom sort orders rows by the key each item derives from its state. The close
 * button hides the panel's own object.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
public class ChangeJob8Mission : ComponentBase
{
    private UIScrollView m_MissionScrillView;
    private UIGrid m_MissionGrid;
    private GameObject m_MissionItemObj;
    private UIButton m_CloseBtn;

    private GameObject itemRoot01;
    public override void Awake()
    {
        InitInspector();
        UpdataMissionList();
        OnEnable();
    }

    void InitInspector()
    {
        List<GameObject> vGoList = GetAttrList().m_lstGameObj;
        m_MissionScrillView = vGoList[0].GetComponent<UIScrollView>();
        m_MissionGrid = vGoList[1].GetComponent<UIGrid>();
        m_MissionItemObj = vGoList[2];
        m_CloseBtn = vGoList[3].GetComponent<UIButton>();
        m_CloseBtn.onClick.Add(new EventDelegate(ClosePanel));

        m_MissionGrid.onCustomSort = CustomCompare;
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChangeJob8MissionTipPanel, UpdataMissionList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChangeJob8MissionTipPanel, UpdataMissionList);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void UpdataMissionList()
    {
        List<Tab_ChangeJob8Mission> vList = DataInstance<Tab_ChangeJob8Mission>.Instance.ListData;
        // The pool root is created on the first build and reused, so rebuilds hide and recycle
        // cells instead of adding more.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        NGUITools.HideChildren(m_MissionGrid, itemRoot01);

        for (int i = 0; i < vList.Count; i++)
        {
            GameObject vItem = NGUITools.GetChild(m_MissionGrid.gameObject, itemRoot01, m_MissionItemObj);
            ChangeJob8MissionItem vItemLogic = CheckAndAddComp<ChangeJob8MissionItem>(vItem);
            vItemLogic.InitItem(GetMissionDataById(vList[i].MissionId));
        }

        m_MissionGrid.Reposition();

        m_MissionScrillView.ResetPosition();
    }

    /// <summary>
    /// A linear search of the player's mission list. A mission that is missing gets a fresh entry
    /// with progress 0, and that entry is appended to the list, so later lookups return the same
    /// object.
    /// </summary>
    WELTATROChangeJobEightMissionData GetMissionDataById(int nId)
    {
        List<WELTATROChangeJobEightMissionData> vDataList = GameManager.gameManager.PlayerDataPool.ChangeJobEightUserData.ChangeJobMissionList;
        for (int i=0;i< vDataList.Count;i++)
        {
            if(vDataList[i].MissionId == nId)
            {
                return vDataList[i];
            }
        }
        WELTATROChangeJobEightMissionData vData = new WELTATROChangeJobEightMissionData();
        vData.CurProgress = 0;
        vData.MissionId = nId;
        vData.IsFinishState = 0;//默认状态
        vDataList.Add(vData);
        return vData;
    }

    /// <summary>
    /// Orders by sort key ascending, then by mission id ascending. Items map state 1 to -1, state 0
    /// to 0 and state 2 to 1, so state-1 missions come first and state-2 missions last. Two state-0
    /// missions with ids 5 and 3 sort as 3, then 5.
    /// </summary>
    private int CustomCompare(Transform left, Transform right)
    {
        ChangeJob8MissionItem m_MissionA = CheckAndAddComp<ChangeJob8MissionItem>(left.gameObject);
        ChangeJob8MissionItem m_MissionB = CheckAndAddComp<ChangeJob8MissionItem>(right.gameObject);

        if (m_MissionA.m_SortId != m_MissionB.m_SortId)
        {
            return m_MissionA.m_SortId - m_MissionB.m_SortId;
        }
        return m_MissionA.tableId - m_MissionB.tableId;
       
    }

    void ClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        this.gameObject.SetActive(false);
    }
}
