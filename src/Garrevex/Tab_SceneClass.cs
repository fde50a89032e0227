/*
 * Holds one row of the tab-separated scene table as typed fields, and parses that row either at
 * once or on first use. Load receives the raw row. When DataProvider.IsDelayLoad is off, it splits
 * the row and fills every field straight away. When it is on, Load keeps the text in dataRow and
 * parses only the first cell into the scene id. Each getter except SceneID checks mIsInit and
 * calls Init, which parses the stored text with the same column layout, marks the object
 * initialised and drops the text. GetId reads only SceneID, so getting a row's id never forces the
 * full parse.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>
	/// One instance maps to one scene row. Both loaders read columns 0 to 90 by fixed position, so
	/// any change to the table layout must be made in Load and Init together.
	/// </summary>
	public class Tab_SceneClass : IDataUnit
	{
		/// <summary>
		/// Returns DataInstance&lt;Tab_SceneClass&gt;.Instance on every call; this class keeps no
		/// static state of its own.
		/// </summary>
		public static DataInstance<Tab_SceneClass> Instance
		{
			get { return DataInstance<Tab_SceneClass>.Instance; }
		}

		/// <summary>
		/// Scene kinds (the Type column). 0 is the normal world; 2 (copy scenes), 3 and 9 (global
		/// scenes) are compared by number elsewhere; Pvp and Shili take the free numbers in order of
		/// first use.
		/// </summary>
		public enum ESceneType
		{
			Normal = 0,
			Pvp = 1,
			Shili = 4,
		}

		//#	场景ID	A	C
		private int m_SceneID;
		/// <summary>
		/// Unlike the other properties, this getter never calls Init. Both branches of Load assign
		/// m_SceneID, so the id is ready even while the rest of the row is still unparsed text.
		/// </summary>
		public int SceneID
		{
			get { return m_SceneID; }
			set
			{
				m_SceneID = value;
			}
		}


		//# 名称	A	C
		private string m_Name;
		/// <summary>
		/// Every getter below has this shape. While mIsInit is false it calls Init, which fills all
		/// fields at once, so the first read of any one property parses the whole row. Later reads
		/// are plain field access.
		/// </summary>
		public string Name
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				// After a parse, a blank cell gives an empty string here, not null, because Split
				// keeps empty entries.
				return m_Name;
			}
			// Setters write the field only and leave mIsInit unchanged. In delay mode, a value set
			// before the first read is replaced when that read runs Init.
			set
			{
				m_Name = value;
			}
		}


		//#	资源名	A	C
		private string m_ResName;
		public string ResName
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ResName;
			}
			set
			{
				m_ResName = value;
			}
		}


		//#	场景类型	A	C
		private int m_Type;
		/// <summary>
		/// Holds the raw int from column 3 with no range check; ESceneType names only some of the
		/// values a row can carry.
		/// </summary>
		public int Type
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}


		//#	场景长度	A	C
		private int m_Length;
		public int Length
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Length;
			}
			set
			{
				m_Length = value;
			}
		}


		//#	场景宽度	A	C
		private int m_Width;
		public int Width
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Width;
			}
			set
			{
				m_Width = value;
			}
		}


		//#	场景路径	A	C
		private string m_Path;
		public string Path
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Path;
			}
			set
			{
				m_Path = value;
			}
		}


		//#	场景偏移X	A	C
		private int m_OffX;
		public int OffX
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_OffX;
			}
			set
			{
				m_OffX = value;
			}
		}


		//#	场景偏移Z	A	C
		private int m_OffZ;
		public int OffZ
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_OffZ;
			}
			set
			{
				m_OffZ = value;
			}
		}


		//#	飞行高度缺省	A	C
		private int m_FlyHeightDefault;
		public int FlyHeightDefault
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FlyHeightDefault;
			}
			set
			{
				m_FlyHeightDefault = value;
			}
		}


		//#	飞行高度最小值	A	C
		private int m_FlyHeightMin;
		public int FlyHeightMin
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FlyHeightMin;
			}
			set
			{
				m_FlyHeightMin = value;
			}
		}


		//#	飞行高度最大值	A	C
		private int m_FlyHeightMax;
		public int FlyHeightMax
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FlyHeightMax;
			}
			set
			{
				m_FlyHeightMax = value;
			}
		}


		//#	障碍文件	A	C
		private string m_Obstacle;
		public string Obstacle
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Obstacle;
			}
			set
			{
				m_Obstacle = value;
			}
		}


		//#	背景音乐ID	A	C
		private int m_BGMusic;
		public int BGMusic
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_BGMusic;
			}
			set
			{
				m_BGMusic = value;
			}
		}


		//#	PVP规则	A	C
		private int m_PVPRule;
		public int PVPRule
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PVPRule;
			}
			set
			{
				m_PVPRule = value;
			}
		}

		//#	重生类型	A	C
		private List<int> m_ReliveType_List = new List<int>();
		/// <summary>
		/// Filled from columns 15, 16 and 17 in that order, so a loaded row gives three entries,
		/// with index 0 from column 15. The getter returns the stored list itself, so a caller who
		/// changes it changes this row's data.
		/// </summary>
		public List<int> ReliveType_List
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ReliveType_List;
			}
			set
			{
				m_ReliveType_List = value;
			}
		}


		//#	进入点X	A	C
		private float m_Entry_x;
		/// <summary>
		/// Entry and safe-point coordinates are floats parsed with InvariantCulture, so a cell such
		/// as 12.5 reads as 12.5 whatever the machine's locale.
		/// </summary>
		public float Entry_x
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Entry_x;
			}
			set
			{
				m_Entry_x = value;
			}
		}


		//#	进入点Y	A	C
		private float m_Entry_z;
		/// <summary>
		/// Filled from column 19, which sits between Entry_x (18) and Entry_y (20), so the row
		/// stores these values in the order x, z, y.
		/// </summary>
		public float Entry_z
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Entry_z;
			}
			set
			{
				m_Entry_z = value;
			}
		}


		//#	进入点Z	A	C
		private float m_Entry_y;
		/// <summary>
		/// Filled from column 20, the cell after Entry_z.
		/// </summary>
		public float Entry_y
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Entry_y;
			}
			set
			{
				m_Entry_y = value;
			}
		}


		//#	进入点朝向	A	C
		private float m_Entry_Rotation;
		public float Entry_Rotation
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Entry_Rotation;
			}
			set
			{
				m_Entry_Rotation = value;
			}
		}


		//#	维护点X	A	C
		private float m_Safe_x;
		/// <summary>
		/// The safe point has only x and z values, from columns 22 and 23; the row holds no y value
		/// for it.
		/// </summary>
		public float Safe_x
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Safe_x;
			}
			set
			{
				m_Safe_x = value;
			}
		}


		//#	维护点Y	A	C
		private float m_Safe_z;
		public float Safe_z
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Safe_z;
			}
			set
			{
				m_Safe_z = value;
			}
		}


		//#	死亡惩罚规则	A	C
		private int m_DeadPunishRule;
		public int DeadPunishRule
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DeadPunishRule;
			}
			set
			{
				m_DeadPunishRule = value;
			}
		}


		//#	对应副本ID	A	C
		private int m_CopySceneID;
		public int CopySceneID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CopySceneID;
			}
			set
			{
				m_CopySceneID = value;
			}
		}


		//#	A势力人数上限	A	C
		private int m_PlayersMaxA;
		public int PlayersMaxA
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PlayersMaxA;
			}
			set
			{
				m_PlayersMaxA = value;
			}
		}


		//#	B势力人数上限	A	C
		private int m_PlayersMaxB;
		public int PlayersMaxB
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PlayersMaxB;
			}
			set
			{
				m_PlayersMaxB = value;
			}
		}


		//#	副本可否使用修改器	A	C
		private int m_IsCanUseXp;
		/// <summary>
		/// Stored as int, not bool, and read with int.Parse. A cell holding the text true would
		/// therefore throw FormatException here instead of becoming 1.
		/// </summary>
		public int IsCanUseXp
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsCanUseXp;
			}
			set
			{
				m_IsCanUseXp = value;
			}
		}


		//#	副本可否使用光幕	A	C
		private int m_IsCanUseLight;
		public int IsCanUseLight
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsCanUseLight;
			}
			set
			{
				m_IsCanUseLight = value;
			}
		}


		//#	副本地图资源	T	S
		private string m_SceneMapTexture;
		public string SceneMapTexture
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SceneMapTexture;
			}
			set
			{
				m_SceneMapTexture = value;
			}
		}


		//#	副本地图资源宽	A	C
		private int m_SceneMapWidth;
		public int SceneMapWidth
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SceneMapWidth;
			}
			set
			{
				m_SceneMapWidth = value;
			}
		}


		//#	副本地图资源高	A	C
		private int m_SceneMapHeight;
		public int SceneMapHeight
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SceneMapHeight;
			}
			set
			{
				m_SceneMapHeight = value;
			}
		}


		//#	副本地图逻辑宽度长度	A	C
		private int m_SceneMapLogicWidth;
		public int SceneMapLogicWidth
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SceneMapLogicWidth;
			}
			set
			{
				m_SceneMapLogicWidth = value;
			}
		}


		//#	副本地图逻辑宽度高度	A	C
		private int m_SceneMapLogicHeight;
		public int SceneMapLogicHeight
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SceneMapLogicHeight;
			}
			set
			{
				m_SceneMapLogicHeight = value;
			}
		}


		//#	副本地图逻辑中点偏离长边中点的距离	A	C
		private int m_SceneMapLogicDeltaX;
		public int SceneMapLogicDeltaX
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SceneMapLogicDeltaX;
			}
			set
			{
				m_SceneMapLogicDeltaX = value;
			}
		}


		//#	每个格子的单元长	A	C
		private int m_ZoneSize;
		public int ZoneSize
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ZoneSize;
			}
			set
			{
				m_ZoneSize = value;
			}
		}


		//#	是否能队友传送	A	C
		private int m_IsCanTeamFollow;
		/// <summary>
		/// Another int flag column: it is parsed as a number, so the table must hold digits in this
		/// cell, not true or false.
		/// </summary>
		public int IsCanTeamFollow
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsCanTeamFollow;
			}
			set
			{
				m_IsCanTeamFollow = value;
			}
		}


		//#	是否能召唤组队成员	A	C
		private int m_IsCanCallTeam;
		public int IsCanCallTeam
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsCanCallTeam;
			}
			set
			{
				m_IsCanCallTeam = value;
			}
		}


		//#	事件脚本	A	C
		private int m_ScriptID;
		public int ScriptID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ScriptID;
			}
			set
			{
				m_ScriptID = value;
			}
		}


		//#	加载界面ID	A	C
		private string m_LoadingPath;
		public string LoadingPath
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LoadingPath;
			}
			set
			{
				m_LoadingPath = value;
			}
		}


		//#	是否可以飞行	A	C
		private bool m_IsCanFly;
		/// <summary>
		/// Boolean cells become true only for the text true in any letter case. The values 1 and
		/// yes, or an empty cell, all give false, and none of them throw.
		/// </summary>
		public bool IsCanFly
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsCanFly;
			}
			set
			{
				m_IsCanFly = value;
			}
		}


		//#	是否可以骑行	A	C
		private bool m_IsCanMount;
		public bool IsCanMount
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsCanMount;
			}
			set
			{
				m_IsCanMount = value;
			}
		}


		//#	等级限制	A	C
		private int m_LevelLimit;
		public int LevelLimit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LevelLimit;
			}
			set
			{
				m_LevelLimit = value;
			}
		}


		//#	对应大地图ID	A	C
		private int m_WorldMap;
		public int WorldMap
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_WorldMap;
			}
			set
			{
				m_WorldMap = value;
			}
		}


		//#	PK缺省模式	A	C
		private int m_PkDefault;
		public int PkDefault
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PkDefault;
			}
			set
			{
				m_PkDefault = value;
			}
		}


		//#	PK是否可以改变模式	A	C
		private int m_PkAllowChange;
		public int PkAllowChange
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PkAllowChange;
			}
			set
			{
				m_PkAllowChange = value;
			}
		}


		//#	PK值是否开启	A	C
		private int m_PkValue;
		public int PkValue
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PkValue;
			}
			set
			{
				m_PkValue = value;
			}
		}


		//#	切换场景消除组队跟随	A	C
		private bool m_ChangeSceneTeamFollow;
		public bool ChangeSceneTeamFollow
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ChangeSceneTeamFollow;
			}
			set
			{
				m_ChangeSceneTeamFollow = value;
			}
		}


		//# 是否能传送	A	C
		private bool m_CanTransmit;
		public bool CanTransmit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CanTransmit;
			}
			set
			{
				m_CanTransmit = value;
			}
		}


		//#	是否能组队传送	A	C
		private bool m_CanTeamShip;
		public bool CanTeamShip
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CanTeamShip;
			}
			set
			{
				m_CanTeamShip = value;
			}
		}


		//#	是否恢复镜头	A	C
		private bool m_RecoverCamera;
		public bool RecoverCamera
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RecoverCamera;
			}
			set
			{
				m_RecoverCamera = value;
			}
		}


		//#	退出文字ID	A	S
		private int m_ExitTextID;
		public int ExitTextID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ExitTextID;
			}
			set
			{
				m_ExitTextID = value;
			}
		}


		//#	阳光旋转角度X	A	S
		private float m_ShadowRotateX;
		/// <summary>
		/// Float column (53) parsed with InvariantCulture, like the entry coordinates.
		/// </summary>
		public float ShadowRotateX
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ShadowRotateX;
			}
			set
			{
				m_ShadowRotateX = value;
			}
		}


		//#	阳光旋转角度Y	A	S
		private float m_ShadowRotateY;
		public float ShadowRotateY
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ShadowRotateY;
			}
			set
			{
				m_ShadowRotateY = value;
			}
		}


		//#	等级段	T	S
		private string m_LevelRange;
		/// <summary>
		/// Kept as the raw cell text. Neither loader splits it or turns it into numbers, so a range
		/// written here stays a string.
		/// </summary>
		public string LevelRange
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LevelRange;
			}
			set
			{
				m_LevelRange = value;
			}
		}


		//#	是否可以使用药品	A	S
		private bool m_CanUseMedicine;
		public bool CanUseMedicine
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CanUseMedicine;
			}
			set
			{
				m_CanUseMedicine = value;
			}
		}


		//#	飞行路线偏移 MIN	A	S
		private int m_FlyPathMin;
		public int FlyPathMin
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FlyPathMin;
			}
			set
			{
				m_FlyPathMin = value;
			}
		}


		//#	路线缩放比例Z	A	S
		private int m_FlyLength;
		public int FlyLength
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FlyLength;
			}
			set
			{
				m_FlyLength = value;
			}
		}


		//#	路线缩放比例X	A	S
		private int m_FlyWidth;
		public int FlyWidth
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FlyWidth;
			}
			set
			{
				m_FlyWidth = value;
			}
		}


		//#	偏移X	A	S
		private int m_FlyOffX;
		public int FlyOffX
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FlyOffX;
			}
			set
			{
				m_FlyOffX = value;
			}
		}


		//#	偏移Z	A	S
		private int m_FlyOffZ;
		public int FlyOffZ
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FlyOffZ;
			}
			set
			{
				m_FlyOffZ = value;
			}
		}


		//#	小地图偏移X	A	S
		private int m_MiniMapXOffset;
		public int MiniMapXOffset
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MiniMapXOffset;
			}
			set
			{
				m_MiniMapXOffset = value;
			}
		}


		//#	小地图偏移Y	A	S
		private int m_MiniMapYOffset;
		public int MiniMapYOffset
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MiniMapYOffset;
			}
			set
			{
				m_MiniMapYOffset = value;
			}
		}


		//#	能否进入副本	A	S
		private bool m_CanEnterCopyScene;
		public bool CanEnterCopyScene
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CanEnterCopyScene;
			}
			set
			{
				m_CanEnterCopyScene = value;
			}
		}


		//#	是否默认自动拾取道具	A	S
		private bool m_IsAutoPickup;
		public bool IsAutoPickup
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsAutoPickup;
			}
			set
			{
				m_IsAutoPickup = value;
			}
		}


		//#	切换场景发现区域特效	A	S
		private bool m_ChangeSceneFlyEffect;
		public bool ChangeSceneFlyEffect
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ChangeSceneFlyEffect;
			}
			set
			{
				m_ChangeSceneFlyEffect = value;
			}
		}


		//#	能否进行血脉觉醒	A	S
		private bool m_CanBloodAwake;
		public bool CanBloodAwake
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CanBloodAwake;
			}
			set
			{
				m_CanBloodAwake = value;
			}
		}


		//#	能否显示死亡界面	A	S
		private bool m_CanShowDeathUI;
		public bool CanShowDeathUI
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CanShowDeathUI;
			}
			set
			{
				m_CanShowDeathUI = value;
			}
		}


		//#	PK默认模式自动变化值	A	S
		private int m_PkModeAutoChange;
		public int PkModeAutoChange
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PkModeAutoChange;
			}
			set
			{
				m_PkModeAutoChange = value;
			}
		}


		//#	疲劳死亡	A	S
		private bool m_TiredDeath;
		public bool TiredDeath
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_TiredDeath;
			}
			set
			{
				m_TiredDeath = value;
			}
		}


		//#	是否显示君主死亡提示	A	S
		private bool m_ShowGuildChiefDieTip;
		public bool ShowGuildChiefDieTip
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ShowGuildChiefDieTip;
			}
			set
			{
				m_ShowGuildChiefDieTip = value;
			}
		}


		//#	自动复活时间	A	S
		private int m_AutoReliveTime;
		public int AutoReliveTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AutoReliveTime;
			}
			set
			{
				m_AutoReliveTime = value;
			}
		}


		//#	是否消费场景	A	S
		private bool m_CostMoneyScene;
		public bool CostMoneyScene
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostMoneyScene;
			}
			set
			{
				m_CostMoneyScene = value;
			}
		}


		//#	等待时间	A	S
		private float m_WaitMoment;
		/// <summary>
		/// Float parsed from column 74 with InvariantCulture; an empty cell throws FormatException.
		/// </summary>
		public float WaitMoment
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_WaitMoment;
			}
			set
			{
				m_WaitMoment = value;
			}
		}


		//#	光幕材质1	T	S
		private string m_FirstLightMap;
		public string FirstLightMap
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FirstLightMap;
			}
			set
			{
				m_FirstLightMap = value;
			}
		}


		//#	光幕材质2	T	S
		private string m_SecondLightMap;
		public string SecondLightMap
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SecondLightMap;
			}
			set
			{
				m_SecondLightMap = value;
			}
		}

		//#	雾的颜色(正午)	A	S
		private int m_FogColorNoon;
		public int FogColorNoon
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FogColorNoon;
			}
			set
			{
				m_FogColorNoon = value;
			}
		}

		//#	雾的颜色 (清晨或黄昏)	A	S
		private int m_FogColorMoringOrDusk;
		public int FogColorMoringOrDusk
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FogColorMoringOrDusk;
			}
			set
			{
				m_FogColorMoringOrDusk = value;
			}
		}

		//#	雾的颜色(夜晚)	A	S
		private int m_FogColorNight;
		public int FogColorNight
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FogColorNight;
			}
			set
			{
				m_FogColorNight = value;
			}
		}

		//#	Shader参数ID	A	S
		private int m_ShaderParamID;
		public int ShaderParamID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ShaderParamID;
			}
			set
			{
				m_ShaderParamID = value;
			}
		}

		//#	是否为根据地	A	S
		private bool m_IsArtifact;
		public bool IsArtifact
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsArtifact;
			}
			set
			{
				m_IsArtifact = value;
			}
		}

		//#	是否显示BOSSMOV	A	S
		private bool m_IsShowBossMov;
		public bool IsShowBossMov
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsShowBossMov;
			}
			set
			{
				m_IsShowBossMov = value;
			}
		}

		//#	元神等级限制	A	S
		private int m_YuanShenLevelLimit;
		public int YuanShenLevelLimit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_YuanShenLevelLimit;
			}
			set
			{
				m_YuanShenLevelLimit = value;
			}
		}

		//#	战斗力限制	A	S
		private long m_PowerLimit;
		/// <summary>
		/// Parsed with long.Parse from column 84, so the cell may hold values past the int range.
		/// For example, 3000000000 loads here, where int.Parse would throw OverflowException.
		/// </summary>
		public long PowerLimit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PowerLimit;
			}
			set
			{
				m_PowerLimit = value;
			}
		}

		//#	战斗力限制提示	T	S
		private string m_PowerLimitShow;
		/// <summary>
		/// Plain text from column 85, stored next to PowerLimit but never derived from it.
		/// </summary>
		public string PowerLimitShow
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PowerLimitShow;
			}
			set
			{
				m_PowerLimitShow = value;
			}
		}

		//#	是否能召唤跑怪	A	S
		private int m_CreateRunningMonsterNum;
		public int CreateRunningMonsterNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CreateRunningMonsterNum;
			}
			set
			{
				m_CreateRunningMonsterNum = value;
			}
		}

		//#	召唤跑怪时间间隔	A	S
		private int m_CreateRunningMonsterGap;
		public int CreateRunningMonsterGap
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CreateRunningMonsterGap;
			}
			set
			{
				m_CreateRunningMonsterGap = value;
			}
		}

		//#	是否提升属性Buff	A	S
		private bool m_IsSpeedUpBuff;
		public bool IsSpeedUpBuff
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsSpeedUpBuff;
			}
			set
			{
				m_IsSpeedUpBuff = value;
			}
		}

		//#	野外BOSS刷新后涉及的场景	A	S
		private int m_BOSSRefresh;
		public int BOSSRefresh
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_BOSSRefresh;
			}
			set
			{
				m_BOSSRefresh = value;
			}
		}

		//#	野外BOSS触发次数	A	S
		private int m_BossTimes;
		/// <summary>
		/// Column 90 is the last one read, so a row needs at least 91 tab-separated cells. With
		/// fewer cells, Load or Init throws IndexOutOfRangeException; extra cells are ignored.
		/// </summary>
		public int BossTimes
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_BossTimes;
			}
			set
			{
				m_BossTimes = value;
			}
		}

		/// <summary>
		/// False until a complete parse finishes. An immediate Load sets it at the end. In delay
		/// mode it stays false until the first getter's Init. Nothing resets it, so after one
		/// successful parse Init is not called again.
		/// </summary>
		private bool mIsInit;

		/// <summary>
		/// Takes one raw table row. The two branches differ in when the columns are parsed. The
		/// delay branch defers everything but the id; the other branch parses all columns now, so a
		/// bad cell fails at load time instead of at the first property read.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				// Keeps the raw text for Init. This is the only place dataRow gets a non-empty
				// value.
				this.dataRow = dataRow;
				// The id is the text before the first tab. For a row starting 1001\tName, IndexOf
				// gives 4 and Substring(0, 4) gives 1001. A row with no tab makes IndexOf return
				// -1, and Substring then throws ArgumentOutOfRangeException.
				m_SceneID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));;
				// Returning here leaves mIsInit false, which is what makes the getters call Init
				// later.
				return;
			}

			// Split with no options keeps empty cells, so each column keeps its fixed index. For
			// example, a\t\tb splits into a, an empty string and b.
			string[] row = dataRow.Split('\t');

			// Column 0 is parsed here because this branch skipped the delay-mode shortcut above.
			m_SceneID = int.Parse(row[0]);

			m_Name = row[1];

			m_ResName = row[2];

			// int.Parse, float.Parse and long.Parse accept no blanks,
			// so an empty numeric cell throws FormatException.
			m_Type = int.Parse(row[3]);

			m_Length = int.Parse(row[4]);

			m_Width = int.Parse(row[5]);

			m_Path = row[6];

			m_OffX = int.Parse(row[7]);

			m_OffZ = int.Parse(row[8]);

			m_FlyHeightDefault = int.Parse(row[9]);

			m_FlyHeightMin = int.Parse(row[10]);

			m_FlyHeightMax = int.Parse(row[11]);

			m_Obstacle = row[12];

			m_BGMusic = int.Parse(row[13]);

			m_PVPRule = int.Parse(row[14]);

			// The three relive cells are appended one after another to the list created by the
			// field initializer.
			m_ReliveType_List.Add(int.Parse(row[15]));

			m_ReliveType_List.Add(int.Parse(row[16]));

			m_ReliveType_List.Add(int.Parse(row[17]));

			// Float columns pass InvariantCulture, while the int and long parses in this method
			// use the current culture's number format.
			m_Entry_x = float.Parse(row[18], CultureInfo.InvariantCulture);

			m_Entry_z = float.Parse(row[19], CultureInfo.InvariantCulture);

			m_Entry_y = float.Parse(row[20], CultureInfo.InvariantCulture);

			m_Entry_Rotation = float.Parse(row[21], CultureInfo.InvariantCulture);

			m_Safe_x = float.Parse(row[22], CultureInfo.InvariantCulture);

			m_Safe_z = float.Parse(row[23], CultureInfo.InvariantCulture);

			m_DeadPunishRule = int.Parse(row[24]);

			m_CopySceneID = int.Parse(row[25]);

			m_PlayersMaxA = int.Parse(row[26]);

			m_PlayersMaxB = int.Parse(row[27]);

			m_IsCanUseXp = int.Parse(row[28]);

			m_IsCanUseLight = int.Parse(row[29]);

			m_SceneMapTexture = row[30];

			m_SceneMapWidth = int.Parse(row[31]);

			m_SceneMapHeight = int.Parse(row[32]);

			m_SceneMapLogicWidth = int.Parse(row[33]);

			m_SceneMapLogicHeight = int.Parse(row[34]);

			m_SceneMapLogicDeltaX = int.Parse(row[35]);

			m_ZoneSize = int.Parse(row[36]);

			m_IsCanTeamFollow = int.Parse(row[37]);

			m_IsCanCallTeam = int.Parse(row[38]);

			m_ScriptID = int.Parse(row[39]);

			m_LoadingPath = row[40];

			// ToUpper followed by Equals makes the match case-insensitive: True, TRUE and true all
			// give true.
			m_IsCanFly = row[41].ToUpper().Equals("TRUE");

			m_IsCanMount = row[42].ToUpper().Equals("TRUE");

			m_LevelLimit = int.Parse(row[43]);

			m_WorldMap = int.Parse(row[44]);

			m_PkDefault = int.Parse(row[45]);

			m_PkAllowChange = int.Parse(row[46]);

			m_PkValue = int.Parse(row[47]);

			m_ChangeSceneTeamFollow = row[48].ToUpper().Equals("TRUE");

			m_CanTransmit = row[49].ToUpper().Equals("TRUE");

			m_CanTeamShip = row[50].ToUpper().Equals("TRUE");

			m_RecoverCamera = row[51].ToUpper().Equals("TRUE");

			m_ExitTextID = int.Parse(row[52]);

			m_ShadowRotateX = float.Parse(row[53], CultureInfo.InvariantCulture);

			m_ShadowRotateY = float.Parse(row[54], CultureInfo.InvariantCulture);

			m_LevelRange = row[55];

			m_CanUseMedicine = row[56].ToUpper().Equals("TRUE");

			m_FlyPathMin = int.Parse(row[57]);

			m_FlyLength = int.Parse(row[58]);

			m_FlyWidth = int.Parse(row[59]);

			m_FlyOffX = int.Parse(row[60]);

			m_FlyOffZ = int.Parse(row[61]);

			m_MiniMapXOffset = int.Parse(row[62]);

			m_MiniMapYOffset = int.Parse(row[63]);

			m_CanEnterCopyScene = row[64].ToUpper().Equals("TRUE");

			m_IsAutoPickup = row[65].ToUpper().Equals("TRUE");

			m_ChangeSceneFlyEffect = row[66].ToUpper().Equals("TRUE");

			m_CanBloodAwake = row[67].ToUpper().Equals("TRUE");

			m_CanShowDeathUI = row[68].ToUpper().Equals("TRUE");

			m_PkModeAutoChange = int.Parse(row[69]);

			m_TiredDeath = row[70].ToUpper().Equals("TRUE");

			m_ShowGuildChiefDieTip = row[71].ToUpper().Equals("TRUE");

			m_AutoReliveTime = int.Parse(row[72]);

			m_CostMoneyScene = row[73].ToUpper().Equals("TRUE");

			m_WaitMoment = float.Parse(row[74], CultureInfo.InvariantCulture);

			m_FirstLightMap = row[75];

			m_SecondLightMap = row[76];

			m_FogColorNoon = int.Parse(row[77]);

			m_FogColorMoringOrDusk = int.Parse(row[78]);

			m_FogColorNight = int.Parse(row[79]);

			m_ShaderParamID = int.Parse(row[80]);

			m_IsArtifact = row[81].ToUpper().Equals("TRUE");

			m_IsShowBossMov = row[82].ToUpper().Equals("TRUE");

			m_YuanShenLevelLimit = int.Parse(row[83]);

			m_PowerLimit = long.Parse(row[84]);

			m_PowerLimitShow = row[85];

			m_CreateRunningMonsterNum  = int.Parse(row[86]);

			m_CreateRunningMonsterGap = int.Parse(row[87]);

			m_IsSpeedUpBuff = row[88].ToUpper().Equals("TRUE");

			m_BOSSRefresh = int.Parse(row[89]);

            m_BossTimes = int.Parse(row[90]);

            // Set last. If a parse above throws, mIsInit stays false while dataRow is still empty.
            // A later getter's Init then splits the empty text into one empty cell and throws
            // IndexOutOfRangeException at row[1].
            mIsInit = true;
		}
		/// <summary>
		/// Reads SceneID, whose getter skips Init, so fetching the id of a delay-loaded row costs
		/// no full parse.
		/// </summary>
		public int GetId()
		{
		    return SceneID;
		}
		/// <summary>
		/// Raw row text. It is non-empty only between a delay-mode Load and the Init that uses it.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// Repeats the column layout of Load from column 1 on, since column 0 is already in
		/// m_SceneID. A column index changed in Load has to be changed here too, or delay-loaded
		/// and immediately loaded rows will hold different values.
		/// </summary>
		private void Init()
		{
			// Splits the text kept by Load; every column read below indexes this array.
			string[] row = dataRow.Split('\t');

			
			m_Name = row[1];

			m_ResName = row[2];

			// A bad numeric cell throws here, during the first property read, not during Load.
			// Because mIsInit and dataRow are both still unchanged, each later read runs Init
			// again and hits the same cell.
			m_Type = int.Parse(row[3]);

			m_Length = int.Parse(row[4]);

			m_Width = int.Parse(row[5]);

			m_Path = row[6];

			m_OffX = int.Parse(row[7]);

			m_OffZ = int.Parse(row[8]);

			m_FlyHeightDefault = int.Parse(row[9]);

			m_FlyHeightMin = int.Parse(row[10]);

			m_FlyHeightMax = int.Parse(row[11]);

			m_Obstacle = row[12];

			m_BGMusic = int.Parse(row[13]);

			m_PVPRule = int.Parse(row[14]);

			// The delay branch of Load never adds to the list, so on a first run these adds give
			// the same three entries that an immediate Load gives.
			m_ReliveType_List.Add(int.Parse(row[15]));

			m_ReliveType_List.Add(int.Parse(row[16]));

			m_ReliveType_List.Add(int.Parse(row[17]));

			m_Entry_x = float.Parse(row[18], CultureInfo.InvariantCulture);

			// Same mapping as Load: column 19 fills m_Entry_z and column 20 fills m_Entry_y.
			m_Entry_z = float.Parse(row[19], CultureInfo.InvariantCulture);

			m_Entry_y = float.Parse(row[20], CultureInfo.InvariantCulture);

			m_Entry_Rotation = float.Parse(row[21], CultureInfo.InvariantCulture);

			m_Safe_x = float.Parse(row[22], CultureInfo.InvariantCulture);

			m_Safe_z = float.Parse(row[23], CultureInfo.InvariantCulture);

			m_DeadPunishRule = int.Parse(row[24]);

			m_CopySceneID = int.Parse(row[25]);

			m_PlayersMaxA = int.Parse(row[26]);

			m_PlayersMaxB = int.Parse(row[27]);

			m_IsCanUseXp = int.Parse(row[28]);

			m_IsCanUseLight = int.Parse(row[29]);

			m_SceneMapTexture = row[30];

			m_SceneMapWidth = int.Parse(row[31]);

			m_SceneMapHeight = int.Parse(row[32]);

			m_SceneMapLogicWidth = int.Parse(row[33]);

			m_SceneMapLogicHeight = int.Parse(row[34]);

			m_SceneMapLogicDeltaX = int.Parse(row[35]);

			m_ZoneSize = int.Parse(row[36]);

			m_IsCanTeamFollow = int.Parse(row[37]);

			m_IsCanCallTeam = int.Parse(row[38]);

			m_ScriptID = int.Parse(row[39]);

			m_LoadingPath = row[40];

			m_IsCanFly = row[41].ToUpper().Equals("TRUE");

			m_IsCanMount = row[42].ToUpper().Equals("TRUE");

			m_LevelLimit = int.Parse(row[43]);

			m_WorldMap = int.Parse(row[44]);

			m_PkDefault = int.Parse(row[45]);

			m_PkAllowChange = int.Parse(row[46]);

			m_PkValue = int.Parse(row[47]);

			m_ChangeSceneTeamFollow = row[48].ToUpper().Equals("TRUE");

			m_CanTransmit = row[49].ToUpper().Equals("TRUE");

			m_CanTeamShip = row[50].ToUpper().Equals("TRUE");

			m_RecoverCamera = row[51].ToUpper().Equals("TRUE");

			m_ExitTextID = int.Parse(row[52]);

			m_ShadowRotateX = float.Parse(row[53], CultureInfo.InvariantCulture);

			m_ShadowRotateY = float.Parse(row[54], CultureInfo.InvariantCulture);

			m_LevelRange = row[55];

			// Same case-insensitive true test as in Load, so boolean columns read alike in both
			// modes.
			m_CanUseMedicine = row[56].ToUpper().Equals("TRUE");

			m_FlyPathMin = int.Parse(row[57]);

			m_FlyLength = int.Parse(row[58]);

			m_FlyWidth = int.Parse(row[59]);

			m_FlyOffX = int.Parse(row[60]);

			m_FlyOffZ = int.Parse(row[61]);

			m_MiniMapXOffset = int.Parse(row[62]);

			m_MiniMapYOffset = int.Parse(row[63]);

			m_CanEnterCopyScene = row[64].ToUpper().Equals("TRUE");

			m_IsAutoPickup = row[65].ToUpper().Equals("TRUE");

			m_ChangeSceneFlyEffect = row[66].ToUpper().Equals("TRUE");

			m_CanBloodAwake = row[67].ToUpper().Equals("TRUE");

			m_CanShowDeathUI = row[68].ToUpper().Equals("TRUE");

			m_PkModeAutoChange = int.Parse(row[69]);

			m_TiredDeath = row[70].ToUpper().Equals("TRUE");

			m_ShowGuildChiefDieTip = row[71].ToUpper().Equals("TRUE");

			m_AutoReliveTime = int.Parse(row[72]);

			m_CostMoneyScene = row[73].ToUpper().Equals("TRUE");

			m_WaitMoment = float.Parse(row[74], CultureInfo.InvariantCulture);

			m_FirstLightMap = row[75];

			m_SecondLightMap = row[76];

			m_FogColorNoon = int.Parse(row[77]);

			m_FogColorMoringOrDusk = int.Parse(row[78]);

			m_FogColorNight = int.Parse(row[79]);

			m_ShaderParamID = int.Parse(row[80]);

			m_IsArtifact = row[81].ToUpper().Equals("TRUE");

			m_IsShowBossMov = row[82].ToUpper().Equals("TRUE");

			m_YuanShenLevelLimit = int.Parse(row[83]);

			// Uses long.Parse, as Load does, so large power limits load the same way in both
			// modes.
			m_PowerLimit = long.Parse(row[84]);

			m_PowerLimitShow = row[85];

			m_CreateRunningMonsterNum  = int.Parse(row[86]);

			m_CreateRunningMonsterGap = int.Parse(row[87]);

			m_IsSpeedUpBuff = row[88].ToUpper().Equals("TRUE");

			m_BOSSRefresh = int.Parse(row[89]);

            // Column 90 again sets the minimum row width of 91 cells.
            m_BossTimes = int.Parse(row[90]);

            // Set after every parse has succeeded and before the text is dropped; from here on the
            // getters stop calling Init.
            mIsInit = true;
		    
            // Drops the stored text once it is parsed. Nothing reads dataRow again, because
            // mIsInit is now true.
            this.dataRow = string.Empty;
		}
	}
}
