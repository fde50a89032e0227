using Garrevex;
using Games.GlobeDefine;

/// <summary>
/// The mine count part of the mission/team side panel: how many mystery treasure mines and star
/// mines are left in the scene. SwitchMissionTeamUILogic shows it and asks the server for both
/// resource groups; the answers arrive as GC_SyncAllGroupPointObjPos through
/// Event_SyncAllGroupPointObjPos, one message per group.
/// </summary>
public class MineCountInfoLogic : ComponentBase
{
    private UILabel m_TreasureCount;
    private UILabel m_StarCount;

    public override void Awake()
    {
        m_TreasureCount = transform.Find("Treasure/Count").GetComponent<UILabel>();
        m_StarCount = transform.Find("Star/Count").GetComponent<UILabel>();
        m_TreasureCount.text = "0";
        m_StarCount.text = "0";
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_SyncAllGroupPointObjPos>(EEventType.Event_SyncAllGroupPointObjPos, OnSyncGroupPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_SyncAllGroupPointObjPos>(EEventType.Event_SyncAllGroupPointObjPos, OnSyncGroupPoint);
    }

    private void OnSyncGroupPoint(GC_SyncAllGroupPointObjPos vMsg)
    {
        if (vMsg == null)
        {
            return;
        }
        // Count is the server's figure when given; otherwise the number of objects listed.
        int nCount = vMsg.CountSpecified ? vMsg.Count : vMsg.ObjIdList.Count;
        switch ((OBJ_RESOURCES_POINT_ATTR)vMsg.GroupPointId)
        {
            case OBJ_RESOURCES_POINT_ATTR.COLLECTION_TREASURE:
                m_TreasureCount.text = nCount.ToString();
                break;
            case OBJ_RESOURCES_POINT_ATTR.COLLECTION_STAR:
                m_StarCount.text = nCount.ToString();
                break;
        }
    }
}
