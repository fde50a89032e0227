/*
 * Holds one team member's identity, status and appearance data as mutable properties, filled from
 * a TeamMemberInfo message. Both constructors first call CleanUp to set default values, and the
 * second then calls InitInfo, which copies message fields over those defaults. Optional fields are
 * copied only when their flag in the message is set, so they otherwise keep their earlier value.
 * For robot members, InitInfo then replaces class, look and model data with rows from the robot
 * and role attribute tables.
 */
using System.Collections.Generic;
using Garrevex;

public class TeamMemberUnit
{
	private long m_lCharGuid;

	private int m_nLevel;

	private int m_nMenPai;

	private string m_strName;

	private int m_nViplvl;

	private int m_nRealm;

	private bool m_bOnline;

	private bool m_bInTeamShip;

	private int m_nSceneClassId;

	private int m_nSceneInstId;

	private long m_nUserGuidId;

	private int m_OtherFaceId;

	private long m_nCurHp;

	private long m_nMaxHp;

	private int m_nModelId;

	private int m_nWeaponId;

	/// <summary>
	/// Null after CleanUp until a message with AvatarColorChange set supplies a list.
	/// </summary>
	private List<AvatarColorInfo> m_AvatarColorInfos;

	private int m_nStarCount;

	private int m_nWingId;

	private bool m_bAcceptGoToCopyScene;

	private long m_nCombat;

	private WELTATROKneadFaceFinalData m_KneadfaceFinalData;

	private int m_HairId;

	private int m_Sex;

	private bool m_IsRobot;

	private int m_ClothId;

	public int ClothId
	{
		get
		{
			return m_ClothId;
		}
		set
		{
			m_ClothId = value;
		}
	}

	public long CharGuid
	{
		get
		{
			return m_lCharGuid;
		}
		set
		{
			m_lCharGuid = value;
		}
	}

	public long UserGuidId
	{
		get
		{
			return m_nUserGuidId;
		}
		set
		{
			m_nUserGuidId = value;
		}
	}

	public int Level
	{
		get
		{
			return m_nLevel;
		}
		set
		{
			m_nLevel = value;
		}
	}

	public int OtherFaceId
	{
		get
		{
			return m_OtherFaceId;
		}
		set
		{
			m_OtherFaceId = value;
		}
	}

	public int MenPai
	{
		get
		{
			return m_nMenPai;
		}
		set
		{
			m_nMenPai = value;
		}
	}

	public string Name
	{
		get
		{
			return m_strName;
		}
		set
		{
			m_strName = value;
		}
	}

	public int Viplvl
	{
		get
		{
			return m_nViplvl;
		}
		set
		{
			m_nViplvl = value;
		}
	}

	public int Realm
	{
		get
		{
			return m_nRealm;
		}
		set
		{
			m_nRealm = value;
		}
	}

	public bool IsRobot
	{
		get
		{
			return m_IsRobot;
		}
		set
		{
			m_IsRobot = value;
		}
	}

	public bool Online
	{
		get
		{
			return m_bOnline;
		}
		set
		{
			m_bOnline = value;
		}
	}

	public long CurHp
	{
		get
		{
			return m_nCurHp;
		}
		set
		{
			m_nCurHp = value;
		}
	}

	public long MaxHp
	{
		get
		{
			return m_nMaxHp;
		}
		set
		{
			m_nMaxHp = value;
		}
	}

	public int ModelId
	{
		get
		{
			return m_nModelId;
		}
		set
		{
			m_nModelId = value;
		}
	}

	public int WeaponId
	{
		get
		{
			return m_nWeaponId;
		}
		set
		{
			m_nWeaponId = value;
		}
	}

	public List<AvatarColorInfo> AvatarColorInfo
	{
		get
		{
			return m_AvatarColorInfos;
		}
		set
		{
			m_AvatarColorInfos = value;
		}
	}

	public bool InTeamShip
	{
		get
		{
			return m_bInTeamShip;
		}
		set
		{
			m_bInTeamShip = value;
		}
	}

	public int SceneClassId
	{
		get
		{
			return m_nSceneClassId;
		}
		set
		{
			m_nSceneClassId = value;
		}
	}

	public int SceneInstId
	{
		get
		{
			return m_nSceneInstId;
		}
		set
		{
			m_nSceneInstId = value;
		}
	}

	public bool AcceptGoToCopyScene
	{
		get
		{
			return m_bAcceptGoToCopyScene;
		}
		set
		{
			m_bAcceptGoToCopyScene = value;
		}
	}

	public int StarCount
	{
		get
		{
			return m_nStarCount;
		}
		set
		{
			m_nStarCount = value;
		}
	}

	public int WingId
	{
		get
		{
			return m_nWingId;
		}
		set
		{
			m_nWingId = value;
		}
	}

	public long Combat
	{
		get
		{
			return m_nCombat;
		}
		set
		{
			m_nCombat = value;
		}
	}

	public WELTATROKneadFaceFinalData KneadfaceFinalData
	{
		get
		{
			return m_KneadfaceFinalData;
		}
		set
		{
			m_KneadfaceFinalData = value;
		}
	}

	public int HairId
	{
		get
		{
			return m_HairId;
		}
		set
		{
			m_HairId = value;
		}
	}

	public int Sex
	{
		get
		{
			return m_Sex;
		}
		set
		{
			m_Sex = value;
		}
	}

	/// <summary>
	/// All fields hold CleanUp defaults until InitInfo is called.
	/// </summary>
	public TeamMemberUnit()
	{
		CleanUp();
	}

	public TeamMemberUnit(TeamMemberInfo vInfo)
	{
		CleanUp();
		InitInfo(vInfo);
	}

	/// <summary>
	/// Sets sentinels: -1 for ids, class, max HP and combat; 0 for HP, level, VIP and realm; Online
	/// starts true. Scene ids, user guid, star count, wing, other face and the robot flag are not
	/// touched here, so they keep any earlier values.
	/// </summary>
	public void CleanUp()
	{
		m_lCharGuid = -1L;
		m_nLevel = 0;
		m_strName = "";
		m_nMenPai = -1;
		m_nViplvl = 0;
		m_nRealm = 0;
		m_nCurHp = 0L;
		m_nMaxHp = -1L;
		m_nModelId = -1;
		m_nWeaponId = -1;
		m_nCombat = -1L;
		m_bOnline = true;
		m_bInTeamShip = false;
		AvatarColorInfo = null;
		m_bAcceptGoToCopyScene = false;
		m_KneadfaceFinalData = null;
		m_HairId = -1;
		m_Sex = -1;
		m_ClothId = -1;
	}

	/// <summary>
	/// vInfo is dereferenced at once and must not be null. CharGuid and UserGuidId both come from
	/// vInfo.UserGuid.
	/// </summary>
	public void InitInfo(TeamMemberInfo vInfo)
	{
		m_lCharGuid = vInfo.UserGuid;
		m_nLevel = vInfo.Level;
		m_nMenPai = vInfo.MenPai;
		m_strName = vInfo.UserName;
		m_nViplvl = vInfo.VipLvl;
		m_nRealm = vInfo.Realm;
		m_nCombat = vInfo.CombatPower;
		m_nSceneClassId = vInfo.SceneClassId;
		m_nSceneInstId = vInfo.SceneInstId;
		// Model, weapon and online state are overwritten only when the message marks them as
		// specified. Otherwise they keep the CleanUp default or the value from an earlier
		// InitInfo.
		if (vInfo.ModelIdSpecified)
		{
			m_nModelId = vInfo.ModelId;
		}
		if (vInfo.WeaponIdSpecified)
		{
			m_nWeaponId = vInfo.WeaponId;
		}
		if (vInfo.OnLineSpecified)
		{
			m_bOnline = vInfo.OnLine;
		}
		// Stores the message's list itself rather than a copy. Without the change flag, the
		// previous list, or null, stays.
		if (vInfo.AvatarColorChange)
		{
			AvatarColorInfo = vInfo.AvatarColorInfo;
		}
		m_nUserGuidId = vInfo.UserGuid;
		m_nStarCount = vInfo.StarCount;
		m_nWingId = vInfo.WingId;
		m_KneadfaceFinalData = vInfo.KneadFaceFinalData;
		m_HairId = vInfo.HairId;
		// Reset on every InitInfo call, whatever the member's earlier state was.
		m_bAcceptGoToCopyScene = false;
		m_Sex = vInfo.Sex;
		m_IsRobot = vInfo.IsRobot;
		// A robot's UserGuid, cast to int, is its RobotBase row id; guid 1005 reads row 1005. If
		// the row is missing, the method returns and the values copied from the message stay.
		if (vInfo.IsRobot)
		{
			Tab_RobotBase dataById = DataInstance<Tab_RobotBase>.Instance.GetDataById((int)vInfo.UserGuid);
			if (dataById == null)
			{
				LogModule.ErrorLog("robotBase is Null:" + ((int)vInfo.UserGuid).ToString());
				return;
			}
			m_nMenPai = dataById.MenPai;
			m_HairId = dataById.HairModelID;
			m_nWeaponId = dataById.WeaponModelID;
			m_OtherFaceId = dataById.FaceId;
			m_nRealm = dataById.Realm;
			// A new empty face object replaces any face data sent for the robot.
			m_KneadfaceFinalData = new WELTATROKneadFaceFinalData();
			Tab_RoleBaseAttr dataById2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataById.RoleId);
			// If this lookup fails, class, hair, weapon, face and realm already come from the
			// robot row, but model id and sex still come from the message.
			if (dataById2 == null)
			{
				LogModule.ErrorLog("attr is Null:" + dataById.RoleId);
				return;
			}
			m_nModelId = dataById2.CharModelID;
			// Stored one above the table value: table Sex 0 gives 1.
			m_Sex = dataById2.Sex + 1;
		}
	}
}
