/*
 * Turns a server group-point creation message into a client object: it drops null or negative-id
 * messages, removes any object already holding that id, copies the message fields into a new
 * Obj_Group_InitData and passes it to ObjManager.CreateGroupPointObj.
 */
using Garrevex;
using Games.LogicObj;

public class GCCreateGroupPointHandler
{
	public static void Execute(object msg)
	{
		GC_Create_GroupPoint createGroupPoint = msg as GC_Create_GroupPoint;
		if (createGroupPoint == null)
		{
			return;
		}

		if (createGroupPoint.ObjId < 0)
		{
			return;
		}

		//如果之前存在，先移除之 
		if (ObjManager.GetInstance().IsObjExist(createGroupPoint.ObjId))
		{
			ObjManager.GetInstance().RemoveObj(createGroupPoint.ObjId);
		}

		Obj_Group_InitData initData = new Obj_Group_InitData();

		initData.m_nServerId = createGroupPoint.ObjId;
		initData.m_nGroupPointId = createGroupPoint.GroupPointId;
		initData.m_nSceneGroupId = createGroupPoint.SceneGroupPointId;
		initData.m_fPosX = createGroupPoint.PosX;
		initData.m_fPosZ = createGroupPoint.PosZ;
		initData.m_fFaceDir = createGroupPoint.FaceDir;
		initData.m_nModelId = createGroupPoint.ModelId;
		// The owner ids are appended in the order the message lists them.
		initData.m_lstOwner.AddRange(createGroupPoint.OwnerList);

		// Without LifeTimeSpecified the end time keeps whatever value the init data's constructor
		// gave it.
		if (createGroupPoint.LifeTimeSpecified)
			initData.m_lLifeEndTime = createGroupPoint.LifeTime;

		ObjManager.GetInstance().CreateGroupPointObj(initData);
	}
}
