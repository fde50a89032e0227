using Garrevex;
using Games.GlobeDefine;
using UnityEngine;

/// <summary>
/// The chest count panel of the team copy scenes 118 and 119. The team panel shows it and asks the
/// server for the positions of the two chest group points of the scene; each GC_SyncAllGroupPointObjPos
/// answer writes how many chests of that group point are left into the panel's label for it
/// (label 0 for silver or silver-2 chests, label 1 for iron or copper chests).
/// </summary>
public class ChestCountInfoLogic : ComponentBase
{
    private UILabel m_FirstChestLabel;
    private UILabel m_SecondChestLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_FirstChestLabel = attrList.m_lstLabel[0];
        m_SecondChestLabel = attrList.m_lstLabel[1];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_SyncAllGroupPointObjPos>(EEventType.Event_SyncAllGroupPointObjPos, OnSyncChestPos);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_SyncAllGroupPointObjPos>(EEventType.Event_SyncAllGroupPointObjPos, OnSyncChestPos);
    }

    private void OnSyncChestPos(GC_SyncAllGroupPointObjPos msg)
    {
        if (msg == null)
        {
            return;
        }

        // The answer counts the objects it lists when no count is given.
        int count = msg.CountSpecified ? msg.Count : msg.ObjIdList.Count;
        switch (msg.GroupPointId)
        {
            case (int)Obj_ResPoint_Attr_id.RESPOINT_ATTR_CREATE_ID_RESOURCES_POINT_OBJ_CHEST_SILVER:
            case (int)Obj_ResPoint_Attr_id.RESPOINT_ATTR_CREATE_ID_RESOURCES_POINT_OBJ_CHEST_SILVER_2:
                m_FirstChestLabel.text = count.ToString();
                break;
            case (int)Obj_ResPoint_Attr_id.RESPOINT_ATTR_CREATE_ID_RESOURCES_POINT_OBJ_CHEST_IRON:
            case (int)Obj_ResPoint_Attr_id.RESPOINT_ATTR_CREATE_ID_RESOURCES_POINT_OBJ_CHEST_COPPER:
                m_SecondChestLabel.text = count.ToString();
                break;
        }
    }
}
