/*
 * Holds one row of an AI configuration table, parsed from a tab-separated line of 20 columns into
 * integer, float and boolean settings. Load always reads the Id from column 0. When
 * DataProvider.IsDelayLoad is set, Load keeps the raw row and leaves the other columns for later;
 * otherwise it parses every column at once. Each getter other than Id checks mIsInit, and on first
 * use in delayed mode it calls Init to parse the stored row and release it. Load must therefore
 * run before any getter other than Id.
 */
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_AIConfig : IDataUnit
	{
		/// <summary>
		/// Set by Load in both modes, so Id and GetId never need to trigger Init.
		/// </summary>
		private int m_Id;
		private int m_ScanTime;
		private int m_RandMoveTime;
		/// <summary>
		/// 超出返回域
		/// 
		/// </summary>
		private float m_DisGoHome;
		/// <summary>
		/// 扫描敌人范围
		/// 
		/// </summary>
		private float m_MaxDisScanEnemy;
		/// <summary>
		/// 扫描友方范围
		/// 
		/// </summary>
		private float m_MaxDisScanFriend;
		/// <summary>
		/// 重设目标
		/// 
		/// </summary>
		private float m_MaxDisResetTarget;
		/// <summary>
		/// Npc巡逻
		/// 
		/// </summary>
		private int m_PatrolTime;
		/// <summary>
		/// 反击
		/// 
		/// </summary>
		private bool m_StrikeBack;
		/// <summary>
		/// 最小攻击距离
		/// 
		/// </summary>
		private float m_MinAttackDis;
		/// <summary>
		/// 攻击后移动
		/// 
		/// </summary>
		private float m_MoveAfterAttackRate;
		/// <summary>
		/// 出生气泡
		/// 
		/// </summary>
		private int m_PaoPaoOnBorn;
		/// <summary>
		/// 出生气泡
		/// 
		/// </summary>
		private int m_PaoPaoAfterBorn;
		/// <summary>
		/// 死亡气泡
		/// 
		/// </summary>
		private int m_PaoPaoOnDie;
		/// <summary>
		/// 追击气泡
		/// 
		/// </summary>
		private int m_EnemyPaoPao;
		/// <summary>
		/// 威胁度类型，1更高威胁度重设目标；2区域技能
		/// 
		/// </summary>
		private int m_ThreatType;
		/// <summary>
		/// 随机移动
		/// 
		/// </summary>
		private int m_RandMoveRange;
		/// <summary>
		/// 扫描友方类型
		/// 
		/// </summary>
		private int m_AllyType;
		/// <summary>
		/// 溢出血量比例反击禁用
		/// 
		/// </summary>
		private int m_HpOnExit;
		/// <summary>
		/// 经验减半
		/// 
		/// </summary>
		private bool m_IsExpReduce;
		
		/// <summary>
		/// Starts false and, in delayed mode, stays false until the first getter other than Id runs
		/// Init; the eager path of Load or Init sets it true.
		/// </summary>
		private bool mIsInit = false;

		/// <summary>
		/// Keeps the raw tab-separated row only between a delayed Load and the first Init, which
		/// resets it to string.Empty. If a getter runs before Load, Init splits this empty string
		/// into a single element, and reading data[1] throws IndexOutOfRangeException.
		/// </summary>
		private string dataRow = string.Empty;

		public int Id
		{
			get{ return m_Id;}
			set{ m_Id = value;}
		}
		
		/// <summary>
		/// Like every getter below, this parses the stored row on first read in delayed mode; the
		/// setter writes the field directly without that check.
		/// </summary>
		public int ScanTime
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_ScanTime;
			}
			set{ m_ScanTime = value;}
		}
		
		public int RandMoveTime
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_RandMoveTime;
			}
			set{ m_RandMoveTime = value;}
		}
		
		/// <summary>
		/// 超出返回域
		/// 
		/// </summary>
		public float DisGoHome
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_DisGoHome;
			}
			set{ m_DisGoHome = value;}
		}
		
		/// <summary>
		/// 扫描敌人范围
		/// 
		/// </summary>
		public float MaxDisScanEnemy
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_MaxDisScanEnemy;
			}
			set{ m_MaxDisScanEnemy = value;}
		}
		
		/// <summary>
		/// 扫描友方范围
		/// 
		/// </summary>
		public float MaxDisScanFriend
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_MaxDisScanFriend;
			}
			set{ m_MaxDisScanFriend = value;}
		}
		
		/// <summary>
		/// 重设目标
		/// 
		/// </summary>
		public float MaxDisResetTarget
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_MaxDisResetTarget;
			}
			set{ m_MaxDisResetTarget = value;}
		}
		
		/// <summary>
		/// Npc巡逻
		/// 
		/// </summary>
		public int PatrolTime
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_PatrolTime;
			}
			set{ m_PatrolTime = value;}
		}
		
		/// <summary>
		/// 反击
		/// 
		/// </summary>
		public bool StrikeBack
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_StrikeBack;
			}
			set{ m_StrikeBack = value;}
		}
		
		/// <summary>
		/// 最小攻击距离
		/// 
		/// </summary>
		public float MinAttackDis
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_MinAttackDis;
			}
			set{ m_MinAttackDis = value;}
		}
		
		/// <summary>
		/// 攻击后移动
		/// 
		/// </summary>
		public float MoveAfterAttackRate
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_MoveAfterAttackRate;
			}
			set{ m_MoveAfterAttackRate = value;}
		}
		
		/// <summary>
		/// 出生气泡
		/// 
		/// </summary>
		public int PaoPaoOnBorn
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_PaoPaoOnBorn;
			}
			set{ m_PaoPaoOnBorn = value;}
		}
		
		/// <summary>
		/// 出生气泡
		/// 
		/// </summary>
		public int PaoPaoAfterBorn
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_PaoPaoAfterBorn;
			}
			set{ m_PaoPaoAfterBorn = value;}
		}
		
		/// <summary>
		/// 死亡气泡
		/// 
		/// </summary>
		public int PaoPaoOnDie
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_PaoPaoOnDie;
			}
			set{ m_PaoPaoOnDie = value;}
		}
		
		/// <summary>
		/// 追击气泡
		/// 
		/// </summary>
		public int EnemyPaoPao
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_EnemyPaoPao;
			}
			set{ m_EnemyPaoPao = value;}
		}
		
		/// <summary>
		/// 威胁度类型，1更高威胁度重设目标；2区域技能
		/// 
		/// </summary>
		public int ThreatType
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_ThreatType;
			}
			set{ m_ThreatType = value;}
		}
		
		/// <summary>
		/// 随机移动
		/// 
		/// </summary>
		public int RandMoveRange
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_RandMoveRange;
			}
			set{ m_RandMoveRange = value;}
		}
		
		/// <summary>
		/// 扫描友方类型
		/// 
		/// </summary>
		public int AllyType
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_AllyType;
			}
			set{ m_AllyType = value;}
		}
		
		/// <summary>
		/// 溢出血量比例反击禁用
		/// 
		/// </summary>
		public int HpOnExit
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_HpOnExit;
			}
			set{ m_HpOnExit = value;}
		}
		
		/// <summary>
		/// 经验减半
		/// 
		/// </summary>
		public bool IsExpReduce
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_IsExpReduce;
			}
			set{ m_IsExpReduce = value;}
		}
		

		/// <summary>
		/// Column layout is 0 Id; 1, 2, 7 and 11–18 integers; 3–6, 9 and 10 floats; 8 and 19
		/// booleans. Init reads the same columns at the same indexes, so any layout change has to
		/// be made in both methods.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				
				// Parses only the text before the first tab as the Id; a row with no tab makes
				// IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
				string val = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_Id = Int32.Parse(val);
				return;
			}
			
			// The row needs at least 20 columns; a shorter one throws IndexOutOfRangeException
			// partway, leaving the earlier fields set and mIsInit false. Extra trailing columns
			// are ignored.
			string[] data = dataRow.Split('\t');
			m_Id = Int32.Parse(data[0]);
			m_ScanTime = Int32.Parse(data[1]);
			m_RandMoveTime = Int32.Parse(data[2]);
			// Floats use the invariant culture, so "2.5" reads as 2.5 under any machine locale,
			// while the Int32.Parse calls use the current culture.
			m_DisGoHome = Single.Parse(data[3], CultureInfo.InvariantCulture);
			m_MaxDisScanEnemy = Single.Parse(data[4], CultureInfo.InvariantCulture);
			m_MaxDisScanFriend = Single.Parse(data[5], CultureInfo.InvariantCulture);
			m_MaxDisResetTarget = Single.Parse(data[6], CultureInfo.InvariantCulture);
			m_PatrolTime = Int32.Parse(data[7]);
			// The match ignores case, so "true" or "True" gives true; any other text, including
			// "1" or an empty cell, gives false instead of throwing.
			m_StrikeBack = (data[8].ToUpper().Equals("TRUE") ? 1 : 0) != 0 ? true : false;
			m_MinAttackDis = Single.Parse(data[9], CultureInfo.InvariantCulture);
			m_MoveAfterAttackRate = Single.Parse(data[10], CultureInfo.InvariantCulture);
			m_PaoPaoOnBorn = Int32.Parse(data[11]);
			m_PaoPaoAfterBorn = Int32.Parse(data[12]);
			m_PaoPaoOnDie = Int32.Parse(data[13]);
			m_EnemyPaoPao = Int32.Parse(data[14]);
			m_ThreatType = Int32.Parse(data[15]);
			m_RandMoveRange = Int32.Parse(data[16]);
			m_AllyType = Int32.Parse(data[17]);
			m_HpOnExit = Int32.Parse(data[18]);
			m_IsExpReduce = (data[19].ToUpper().Equals("TRUE") ? 1 : 0) != 0 ? true : false;
			mIsInit=true;
		}

		/// <summary>
		/// Goes through the Id property, which never calls Init, so a delayed row is not parsed
		/// just to be indexed.
		/// </summary>
		public int GetId( )
		{
			return Id;
		}
		
		/// <summary>
		/// Re-parses columns 1–19 from the row kept by the delayed Load; column 0 is skipped
		/// because Load already set the Id.
		/// </summary>
		private void Init()
		{
			//data[0] -- Id;
			string[] data = dataRow.Split('\t');
			m_ScanTime = Int32.Parse(data[1]);
			m_RandMoveTime = Int32.Parse(data[2]);
			m_DisGoHome = Single.Parse(data[3], CultureInfo.InvariantCulture);
			m_MaxDisScanEnemy = Single.Parse(data[4], CultureInfo.InvariantCulture);
			m_MaxDisScanFriend = Single.Parse(data[5], CultureInfo.InvariantCulture);
			m_MaxDisResetTarget = Single.Parse(data[6], CultureInfo.InvariantCulture);
			m_PatrolTime = Int32.Parse(data[7]);
			m_StrikeBack = (data[8].ToUpper().Equals("TRUE") ? 1 : 0) != 0 ? true : false;
			m_MinAttackDis = Single.Parse(data[9], CultureInfo.InvariantCulture);
			m_MoveAfterAttackRate = Single.Parse(data[10], CultureInfo.InvariantCulture);
			m_PaoPaoOnBorn = Int32.Parse(data[11]);
			m_PaoPaoAfterBorn = Int32.Parse(data[12]);
			m_PaoPaoOnDie = Int32.Parse(data[13]);
			m_EnemyPaoPao = Int32.Parse(data[14]);
			m_ThreatType = Int32.Parse(data[15]);
			m_RandMoveRange = Int32.Parse(data[16]);
			m_AllyType = Int32.Parse(data[17]);
			m_HpOnExit = Int32.Parse(data[18]);
			m_IsExpReduce = (data[19].ToUpper().Equals("TRUE") ? 1 : 0) != 0 ? true : false;
			// The flag is set before the row is cleared, so later getters return the parsed fields
			// and never split the emptied string.
			mIsInit=true;
			dataRow = string.Empty;
		}
	}
	
	
	
	
	/// <summary>
	/// Empty subclass that specialises DataInstance for Tab_AIConfig rows.
	/// </summary>
	public class Tab_AIConfigProvider : DataInstance<Tab_AIConfig>
	{
	}
}
