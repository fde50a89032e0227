/*
 * Turns one tab-separated row of at least 38 columns into a passive skill record: integer and
 * string fields, two flags, a float and three fixed-size integer lists. Load parses the whole row
 * at once unless DataProvider.IsDelayLoad is set. In that case it stores the row and parses only
 * the ID from column 0, and the first read of any other property runs Init. Init repeats the same
 * column mapping and discards the stored text. Load and Init must keep identical column indexes,
 * since a record is built by one or the other depending on the load mode.
 */
using System;
using System.Globalization;
using UnityEngine;
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_PassiveSkillBase : IDataUnit
    {          
        #region Properties
        private int m_ID;
		public int ID
		{
            set { m_ID = value; }
			get { return m_ID; }
        }
        
        private int m_ClassId;
		public int ClassId
		{
            set { m_ClassId = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_ClassId; 
			}
        }
        
        /// <summary>
        /// Name and Icon, columns 2 and 4, are the only string columns and are taken verbatim,
        /// including any surrounding spaces.
        /// </summary>
        private string m_Name;
		public string Name
		{
            set { m_Name = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Name; 
			}
        }
        
        private int m_SkillDescId;
		public int SkillDescId
		{
            set { m_SkillDescId = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_SkillDescId; 
			}
        }
        
        private string m_Icon;
		public string Icon
		{
            set { m_Icon = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Icon; 
			}
        }
        
        private int m_CoolDownTime;
		public int CoolDownTime
		{
            set { m_CoolDownTime = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_CoolDownTime; 
			}
        }
        
        private int m_TriggerType;
		public int TriggerType
		{
            set { m_TriggerType = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerType; 
			}
        }
        
        private int m_TriggerChance;
		public int TriggerChance
		{
            set { m_TriggerChance = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerChance; 
			}
        }
        
        private int m_TriggerChanceAddValue;
		public int TriggerChanceAddValue
		{
            set { m_TriggerChanceAddValue = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerChanceAddValue; 
			}
        }
        
        private int m_TriggerHPTarget;
		public int TriggerHPTarget
		{
            set { m_TriggerHPTarget = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerHPTarget; 
			}
        }
        
        private int m_TriggerHPPercent;
		public int TriggerHPPercent
		{
            set { m_TriggerHPPercent = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerHPPercent; 
			}
        }
        
        private int m_CombatType;
		public int CombatType
		{
            set { m_CombatType = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_CombatType; 
			}
        }
        
        private int m_TriggerTarget;
		public int TriggerTarget
		{
            set { m_TriggerTarget = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerTarget; 
			}
        }
        
        private int m_TriggerResult;
		public int TriggerResult
		{
            set { m_TriggerResult = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerResult; 
			}
        }
        
        private bool m_DestroyEffect;
		public bool DestroyEffect
		{
            set { m_DestroyEffect = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_DestroyEffect; 
			}
        }
        
        /// <summary>
        /// Holds columns 15 to 18 in order, four entries per parse, so TriggerConditionList[0] is
        /// column 15.
        /// </summary>
        private List<int> m_TriggerConditionList = new List<int>();
        public  List<int> TriggerConditionList
        {
            set { m_TriggerConditionList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerConditionList; 
			}
		}
        /// <summary>
        /// Holds the ten columns 19 to 28 in order; TriggerParamList[k] comes from column 19 + k,
        /// so index 9 comes from column 28.
        /// </summary>
        private List<int> m_TriggerParamList = new List<int>();
        public  List<int> TriggerParamList
        {
            set { m_TriggerParamList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_TriggerParamList; 
			}
		}
        
        /// <summary>
        /// Holds columns 29 to 32, four entries per parse.
        /// </summary>
        private List<int> m_ChildPassiveSkillList = new List<int>();
        public  List<int> ChildPassiveSkillList
        {
            set { m_ChildPassiveSkillList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_ChildPassiveSkillList; 
			}
		}
        
        private int m_DamageBoardID;
		public int DamageBoardID
		{
            set { m_DamageBoardID = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_DamageBoardID; 
			}
        }
        
        private int m_SoundId;
		public int SoundId
		{
            set { m_SoundId = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_SoundId; 
			}
        }
        
        private int m_Priority;
		public int Priority
		{
            set { m_Priority = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Priority; 
			}
        }
        
        private bool m_IsBroadCast;
		public bool IsBroadCast
		{
            set { m_IsBroadCast = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_IsBroadCast; 
			}
        }
        
        private float m_ContiueTime;
		public float ContiueTime
		{
            set { m_ContiueTime = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_ContiueTime; 
			}
        }
        
        /// <summary>
        /// Shared guard for every lazy getter. It turns true after Load's eager path or after Init,
        /// and nothing resets it. After one complete parse, later getter calls return the cached
        /// fields without touching dataRow.
        /// </summary>
        private bool mIsInit = false;
        #endregion
        
        #region IDataUnit接口实现
        /// <summary>
        /// Expects one raw row per record. A second call in eager mode reassigns the scalar fields
        /// but appends to the three lists again, doubling their length.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parsing just the text before the first tab lets GetId work before Init runs; a
                // row lacking any tab makes IndexOf return -1, and Substring then throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('	')));
                return;
            }

            // Eager path: Split keeps empty cells, so two adjacent tabs yield an empty string;
            // int.Parse rejects it, while the string columns 2 and 4 accept it as empty text.
            string[] strs = dataRow.Split('	');
            m_ID = int.Parse(strs[0]);
            m_ClassId= int.Parse(strs[1]);
            m_Name= strs[2];
            m_SkillDescId= int.Parse(strs[3]);
            m_Icon= strs[4];
            m_CoolDownTime= int.Parse(strs[5]);
            m_TriggerType= int.Parse(strs[6]);
            m_TriggerChance= int.Parse(strs[7]);
            m_TriggerChanceAddValue= int.Parse(strs[8]);
            m_TriggerHPTarget= int.Parse(strs[9]);
            m_TriggerHPPercent= int.Parse(strs[10]);
            m_CombatType= int.Parse(strs[11]);
            m_TriggerTarget= int.Parse(strs[12]);
            m_TriggerResult= int.Parse(strs[13]);
            // True only when column 14 reads "TRUE" ignoring case, so "true" and "True" qualify;
            // any other text, such as "1" or "yes", gives false.
            m_DestroyEffect= strs[14].ToUpper().Equals("TRUE")?true:false;
            // Columns 15 to 32 are read as three consecutive blocks: 4 conditions, 10 parameters
            // and 4 child skills. Inserting a column in the table shifts every later index here
            // and in Init.
            m_TriggerConditionList.Add(int.Parse(strs[15]));
            m_TriggerConditionList.Add(int.Parse(strs[16]));
            m_TriggerConditionList.Add(int.Parse(strs[17]));
            m_TriggerConditionList.Add(int.Parse(strs[18]));
            m_TriggerParamList.Add(int.Parse(strs[19]));
            m_TriggerParamList.Add(int.Parse(strs[20]));
            m_TriggerParamList.Add(int.Parse(strs[21]));
            m_TriggerParamList.Add(int.Parse(strs[22]));
            m_TriggerParamList.Add(int.Parse(strs[23]));
            m_TriggerParamList.Add(int.Parse(strs[24]));
            m_TriggerParamList.Add(int.Parse(strs[25]));
            m_TriggerParamList.Add(int.Parse(strs[26]));
            m_TriggerParamList.Add(int.Parse(strs[27]));
            m_TriggerParamList.Add(int.Parse(strs[28]));
            m_ChildPassiveSkillList.Add(int.Parse(strs[29]));
            m_ChildPassiveSkillList.Add(int.Parse(strs[30]));
            m_ChildPassiveSkillList.Add(int.Parse(strs[31]));
            m_ChildPassiveSkillList.Add(int.Parse(strs[32]));
            m_DamageBoardID= int.Parse(strs[33]);
            m_SoundId= int.Parse(strs[34]);
            m_Priority= int.Parse(strs[35]);
            m_IsBroadCast= strs[36].ToUpper().Equals("TRUE")?true:false;
            // The invariant culture fixes the decimal point as a dot, so "2.5" gives 2.5 whatever
            // the machine's locale.
            m_ContiueTime= float.Parse(strs[37], CultureInfo.InvariantCulture);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Called from any non-ID getter while mIsInit is false, and needs the row stored by the
        /// lazy branch of Load. On an instance that never went through Load, the empty text splits
        /// into one cell and strs[1] throws. If a parse throws partway, mIsInit stays false and
        /// dataRow is kept, so the next getter call starts again while the lists keep the entries
        /// added before the failure.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('	');
            m_ClassId= int.Parse(strs[1]);
            m_Name= strs[2];
            m_SkillDescId= int.Parse(strs[3]);
            m_Icon= strs[4];
            m_CoolDownTime= int.Parse(strs[5]);
            m_TriggerType= int.Parse(strs[6]);
            m_TriggerChance= int.Parse(strs[7]);
            m_TriggerChanceAddValue= int.Parse(strs[8]);
            m_TriggerHPTarget= int.Parse(strs[9]);
            m_TriggerHPPercent= int.Parse(strs[10]);
            m_CombatType= int.Parse(strs[11]);
            m_TriggerTarget= int.Parse(strs[12]);
            m_TriggerResult= int.Parse(strs[13]);
            m_DestroyEffect= strs[14].ToUpper().Equals("TRUE")?true:false;
            m_TriggerConditionList.Add(int.Parse(strs[15]));
            m_TriggerConditionList.Add(int.Parse(strs[16]));
            m_TriggerConditionList.Add(int.Parse(strs[17]));
            m_TriggerConditionList.Add(int.Parse(strs[18]));
            m_TriggerParamList.Add(int.Parse(strs[19]));
            m_TriggerParamList.Add(int.Parse(strs[20]));
            m_TriggerParamList.Add(int.Parse(strs[21]));
            m_TriggerParamList.Add(int.Parse(strs[22]));
            m_TriggerParamList.Add(int.Parse(strs[23]));
            m_TriggerParamList.Add(int.Parse(strs[24]));
            m_TriggerParamList.Add(int.Parse(strs[25]));
            m_TriggerParamList.Add(int.Parse(strs[26]));
            m_TriggerParamList.Add(int.Parse(strs[27]));
            m_TriggerParamList.Add(int.Parse(strs[28]));
            m_ChildPassiveSkillList.Add(int.Parse(strs[29]));
            m_ChildPassiveSkillList.Add(int.Parse(strs[30]));
            m_ChildPassiveSkillList.Add(int.Parse(strs[31]));
            m_ChildPassiveSkillList.Add(int.Parse(strs[32]));
            m_DamageBoardID= int.Parse(strs[33]);
            m_SoundId= int.Parse(strs[34]);
            m_Priority= int.Parse(strs[35]);
            m_IsBroadCast= strs[36].ToUpper().Equals("TRUE")?true:false;
            m_ContiueTime= float.Parse(strs[37], CultureInfo.InvariantCulture);
            mIsInit = true;
            // Dropping the text relies on mIsInit being set just above; otherwise a later getter
            // would split the empty string and fail at strs[1].
            dataRow = string.Empty;
        }
        private string dataRow = string.Empty;
        #endregion
    }
    
    /// <summary>
    /// Adds no members; all behaviour comes from DataInstance&lt;Tab_PassiveSkillBase&gt;.
    /// </summary>
    public class Tab_PassiveSkillBaseProvider : DataInstance<Tab_PassiveSkillBase>
    {
    }
    

}
