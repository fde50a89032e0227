/*
 * Parses one tab-separated row of 21 fields into an ID, a Name, a bool, two floats and sixteen
 * more integers. Load always reads the ID from field 0. When DataProvider.IsDelayLoad is true it
 * stores the raw row, and the first getter other than ID runs Init, which parses fields 1 to 20,
 * sets mIsInit and empties the row. In eager mode Load parses everything and marks the row
 * initialised, so the getters never call Init. The bool is matched as text, and the two floats are
 * read with the invariant culture.
 */
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_WingBase : IDataUnit
	{
		/// <summary>
		/// Holds the raw row only between a delayed Load and the first Init; it is empty in eager
		/// mode and after Init.
		/// </summary>
		private string dataRow = string.Empty;
		public int ID
		{
		  get
			{
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		
		public string Name
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		
		public int StateLevel
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_StateLevel;
			}
			set
			{
				m_StateLevel = value;
			}
		}
		
		public int FloorLevel
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_FloorLevel;
			}
			set
			{
				m_FloorLevel = value;
			}
		}
		
		public bool IsBreak
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_IsBreak;
			}
			set
			{
				m_IsBreak = value;
			}
		}
		
		public int LevelLimit
		{
		  get
			{
                if(!mIsInit)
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
		
		public int PayItemID
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_PayItemID;
			}
			set
			{
				m_PayItemID = value;
			}
		}
		
		public int PayItem
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_PayItem;
			}
			set
			{
				m_PayItem = value;
			}
		}
		
		public int BreakItemID
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_BreakItemID;
			}
			set
			{
				m_BreakItemID = value;
			}
		}
		
		public int BreakItem
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_BreakItem;
			}
			set
			{
				m_BreakItem = value;
			}
		}
		
		public int Attribute0ID
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Attribute0ID;
			}
			set
			{
				m_Attribute0ID = value;
			}
		}
		
		public int Attribute0Value
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Attribute0Value;
			}
			set
			{
				m_Attribute0Value = value;
			}
		}
		
		public int Attribute1ID
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Attribute1ID;
			}
			set
			{
				m_Attribute1ID = value;
			}
		}
		
		public int Attribute1Value
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Attribute1Value;
			}
			set
			{
				m_Attribute1Value = value;
			}
		}
		
		public int Attribute2ID
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Attribute2ID;
			}
			set
			{
				m_Attribute2ID = value;
			}
		}
		
		public int Attribute2Value
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Attribute2Value;
			}
			set
			{
				m_Attribute2Value = value;
			}
		}
		
		public int WingPowerMax
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_WingPowerMax;
			}
			set
			{
				m_WingPowerMax = value;
			}
		}
		
		public int WingPowerRecover
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_WingPowerRecover;
			}
			set
			{
				m_WingPowerRecover = value;
			}
		}
		
		public float FlySpeed
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_FlySpeed;
			}
			set
			{
				m_FlySpeed = value;
			}
		}
		
		public float QuickenFlySpeed
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_QuickenFlySpeed;
			}
			set
			{
				m_QuickenFlySpeed = value;
			}
		}
		
		public int AdvancedExp
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_AdvancedExp;
			}
			set
			{
				m_AdvancedExp = value;
			}
		}
		
		private int m_ID;
		private string m_Name;
		private int m_StateLevel;
		private int m_FloorLevel;
		private bool m_IsBreak;
		private int m_LevelLimit;
		private int m_PayItemID;
		private int m_PayItem;
		private int m_BreakItemID;
		private int m_BreakItem;
		private int m_Attribute0ID;
		private int m_Attribute0Value;
		private int m_Attribute1ID;
		private int m_Attribute1Value;
		private int m_Attribute2ID;
		private int m_Attribute2Value;
		private int m_WingPowerMax;
		private int m_WingPowerRecover;
		private float m_FlySpeed;
		private float m_QuickenFlySpeed;
		private int m_AdvancedExp;
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            // In delay mode only the ID is parsed here, so a malformed later field surfaces as an
            // exception only from whichever getter first calls Init.
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab becomes the ID; a row without a tab makes
                // IndexOf return -1, and Substring then throws.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			m_Name = dataRowArray[1];
			m_StateLevel = int.Parse( dataRowArray[2] ); 
			m_FloorLevel = int.Parse( dataRowArray[3] ); 
			// The bool is true only when the field, upper-cased, equals TRUE. So true, True and
			// TRUE all give true, while 1, yes or an empty field give false without throwing.
			m_IsBreak = dataRowArray[4].ToUpper().Equals("TRUE"); 
			m_LevelLimit = int.Parse( dataRowArray[5] ); 
			m_PayItemID = int.Parse( dataRowArray[6] ); 
			m_PayItem = int.Parse( dataRowArray[7] ); 
			m_BreakItemID = int.Parse( dataRowArray[8] ); 
			m_BreakItem = int.Parse( dataRowArray[9] ); 
			// Three attribute slots are stored as separate ID and value fields rather than lists.
			// Slot n takes its ID from field 10+2n and its value from field 11+2n, so slot 2 reads
			// fields 14 and 15.
			m_Attribute0ID = int.Parse( dataRowArray[10] ); 
			m_Attribute0Value = int.Parse( dataRowArray[11] ); 
			m_Attribute1ID = int.Parse( dataRowArray[12] ); 
			m_Attribute1Value = int.Parse( dataRowArray[13] ); 
			m_Attribute2ID = int.Parse( dataRowArray[14] ); 
			m_Attribute2Value = int.Parse( dataRowArray[15] ); 
			m_WingPowerMax = int.Parse( dataRowArray[16] ); 
			m_WingPowerRecover = int.Parse( dataRowArray[17] ); 
			// Float fields use the invariant culture, so the decimal separator must be a dot: 1.5
			// parses as 1.5 on any machine locale. The int.Parse calls above use the current
			// culture.
			m_FlySpeed = float.Parse(dataRowArray[18], CultureInfo.InvariantCulture);
			m_QuickenFlySpeed = float.Parse(dataRowArray[19], CultureInfo.InvariantCulture);
			// AdvancedExp is the last field read, so a row needs at least 21 fields; a shorter row
			// throws IndexOutOfRangeException before mIsInit is set.
			m_AdvancedExp = int.Parse( dataRowArray[20] ); 
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		/// <summary>
		/// Parses fields 1 to 20 with the same rules as Load, including the TRUE match and the
		/// invariant-culture floats. Field 0 is skipped because Load already set m_ID. dataRow is
		/// emptied only once mIsInit is true, so no later getter splits an empty row.
		/// </summary>
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_Name = dataRowArray[1];
			m_StateLevel = int.Parse( dataRowArray[2] ); 
			m_FloorLevel = int.Parse( dataRowArray[3] ); 
			m_IsBreak = dataRowArray[4].ToUpper().Equals("TRUE"); 
			m_LevelLimit = int.Parse( dataRowArray[5] ); 
			m_PayItemID = int.Parse( dataRowArray[6] ); 
			m_PayItem = int.Parse( dataRowArray[7] ); 
			m_BreakItemID = int.Parse( dataRowArray[8] ); 
			m_BreakItem = int.Parse( dataRowArray[9] ); 
			m_Attribute0ID = int.Parse( dataRowArray[10] ); 
			m_Attribute0Value = int.Parse( dataRowArray[11] ); 
			m_Attribute1ID = int.Parse( dataRowArray[12] ); 
			m_Attribute1Value = int.Parse( dataRowArray[13] ); 
			m_Attribute2ID = int.Parse( dataRowArray[14] ); 
			m_Attribute2Value = int.Parse( dataRowArray[15] ); 
			m_WingPowerMax = int.Parse( dataRowArray[16] ); 
			m_WingPowerRecover = int.Parse( dataRowArray[17] ); 
			m_FlySpeed = float.Parse(dataRowArray[18], CultureInfo.InvariantCulture);
			m_QuickenFlySpeed = float.Parse(dataRowArray[19], CultureInfo.InvariantCulture);
			m_AdvancedExp = int.Parse( dataRowArray[20] ); 
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
