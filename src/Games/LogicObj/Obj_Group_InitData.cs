/*
 * Carries the spawn values for a group point: server, mission, group point, scene group and model
 * ids, X and Z position, facing, owners and life end time. The constructor sets the ids and life
 * end time to -1 and the coordinates to 0, and creates an empty owner list.
 */
using System.Collections.Generic;

namespace Games.LogicObj
{
	public class Obj_Group_InitData
	{
		public Obj_Group_InitData()
		{
			this.m_nServerId = -1;
			this.m_nMissionId = -1;
			this.m_nGroupPointId = -1;
			this.m_nSceneGroupId = -1;
			this.IsClient = false;
			this.m_fPosX = 0f;
			this.m_fPosZ = 0f;
			this.m_fFaceDir = 0f;
			this.m_nModelId = -1;
			this.m_lstOwner = new List<int>();
			this.m_lLifeEndTime = -1L;
		}

		public int m_nServerId;

		public int m_nMissionId;

		public int m_nGroupPointId;

		public int m_nSceneGroupId;

		public bool IsClient;

		public float m_fPosX;

		public float m_fPosZ;

		public float m_fFaceDir;

		public int m_nModelId;

		public List<int> m_lstOwner;

		public long m_lLifeEndTime;
	}
}
