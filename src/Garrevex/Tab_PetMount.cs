/*
 * Parses a mount record from a 26-column tab-separated row, mixing text columns, integers, three
 * yes/no flags and two fixed-size id lists. Load always reads the id from column 0; under
 * DataProvider.IsDelayLoad it keeps the row and leaves the rest to Init, which the first getter
 * other than Id triggers, while in eager mode Load parses everything and Init never runs. Init
 * clears the stored row after parsing. Tab_PetMountProvider and the static Instance both tie the
 * record to the generic DataInstance<Tab_PetMount>.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_PetMount : IDataUnit
    {    
        /// <summary>
        /// Returns DataInstance&lt;Tab_PetMount&gt;.Instance, the table reached through the generic
        /// base.
        /// </summary>
        public static DataInstance<Tab_PetMount> Instance
        {
            get { return DataInstance<Tab_PetMount>.Instance; }
        }

    	private int m_Id;
    	/// <summary>
    	/// Reads m_Id directly because Load sets it in both modes.
    	/// </summary>
    	public int Id
    	{
    		get
    		{
    			return m_Id; 
    		}
    		set
    		{
    			m_Id = value;
    		}
    	}    
    	private string m_Name;
    	/// <summary>
    	/// From Name onward every getter parses a delayed row on its first read, so checking even
    	/// one flag costs a full split of the row.
    	/// </summary>
    	public string Name
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Name; 
    		}
    		set
    		{
    			m_Name = value;
    		}
    	}    
    	private string m_Icon;
    	public string Icon
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Icon; 
    		}
    		set
    		{
    			m_Icon = value;
    		}
    	}    
    	private int m_ModelID;
    	public int ModelID
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_ModelID; 
    		}
    		set
    		{
    			m_ModelID = value;
    		}
    	}    
    	private string m_NameSprite;
    	public string NameSprite
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_NameSprite; 
    		}
    		set
    		{
    			m_NameSprite = value;
    		}
    	}    
    	private int m_FakeObjID;
    	public int FakeObjID
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_FakeObjID; 
    		}
    		set
    		{
    			m_FakeObjID = value;
    		}
    	}    
    	private string m_UnlockStep;
    	/// <summary>
    	/// Kept as the raw column text; this column is never parsed as a number.
    	/// </summary>
    	public string UnlockStep
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_UnlockStep; 
    		}
    		set
    		{
    			m_UnlockStep = value;
    		}
    	}    
    	private int m_UnLockType;
    	public int UnLockType
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_UnLockType; 
    		}
    		set
    		{
    			m_UnLockType = value;
    		}
    	}    
    	private int m_UnLockParam;
    	public int UnLockParam
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_UnLockParam; 
    		}
    		set
    		{
    			m_UnLockParam = value;
    		}
    	}    
    	private int m_UnLockParamSec;
    	public int UnLockParamSec
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_UnLockParamSec; 
    		}
    		set
    		{
    			m_UnLockParamSec = value;
    		}
    	}    
    	private bool m_FlyMount;
    	/// <summary>
    	/// FlyMount, IsActiveShow and IsShowOnUI are true only when their column reads TRUE in any
    	/// letter case.
    	/// </summary>
    	public bool FlyMount
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_FlyMount; 
    		}
    		set
    		{
    			m_FlyMount = value;
    		}
    	}    
    	private List<int> m_BattleSkillList = new List<int>();
    	/// <summary>
    	/// After parsing holds exactly five ids from columns 11 to 15 in order; every column is
    	/// added whatever its value, so the count does not vary.
    	/// </summary>
    	public List<int> BattleSkillList
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_BattleSkillList; 
    		}
    		set
    		{
    			m_BattleSkillList = value;
    		}
    	}    
    	private int m_DescStrId;
    	public int DescStrId
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_DescStrId; 
    		}
    		set
    		{
    			m_DescStrId = value;
    		}
    	}    
    	private List<int> m_UnlockDescStrIdList = new List<int>();
    	/// <summary>
    	/// After parsing holds two entries, from columns 17 and 18.
    	/// </summary>
    	public List<int> UnlockDescStrIdList
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_UnlockDescStrIdList; 
    		}
    		set
    		{
    			m_UnlockDescStrIdList = value;
    		}
    	}    
    	private int m_AvatarExp;
    	public int AvatarExp
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_AvatarExp; 
    		}
    		set
    		{
    			m_AvatarExp = value;
    		}
    	}    
    	private int m_AvatarDesc;
    	public int AvatarDesc
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_AvatarDesc; 
    		}
    		set
    		{
    			m_AvatarDesc = value;
    		}
    	}    
    	private bool m_IsActiveShow;
    	public bool IsActiveShow
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_IsActiveShow; 
    		}
    		set
    		{
    			m_IsActiveShow = value;
    		}
    	}    
    	private int m_RankFakeObjID;
    	public int RankFakeObjID
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_RankFakeObjID; 
    		}
    		set
    		{
    			m_RankFakeObjID = value;
    		}
    	}    
    	private int m_ExpireDays;
    	public int ExpireDays
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_ExpireDays; 
    		}
    		set
    		{
    			m_ExpireDays = value;
    		}
    	}    
    	private int m_OpenServerDay;
    	public int OpenServerDay
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_OpenServerDay; 
    		}
    		set
    		{
    			m_OpenServerDay = value;
    		}
    	}    
    	private bool m_IsShowOnUI;
    	public bool IsShowOnUI
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_IsShowOnUI; 
    		}
    		set
    		{
    			m_IsShowOnUI = value;
    		}
    	}     
        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Needs at least 26 columns; text columns are stored unchanged, integer columns throw
        /// FormatException on non-numeric text, and a short row throws IndexOutOfRangeException.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so a row starting "305\t" sets the
                // id to 305; a row without any tab makes Substring throw.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                string[] t=dataRow.Split('\t');
    			m_Id = int.Parse(t[0]);
    			m_Name = t[1];
    			m_Icon = t[2];
    			m_ModelID = int.Parse(t[3]);
    			m_NameSprite = t[4];
    			m_FakeObjID = int.Parse(t[5]);
    			m_UnlockStep = t[6];
    			m_UnLockType = int.Parse(t[7]);
    			m_UnLockParam = int.Parse(t[8]);
    			m_UnLockParamSec = int.Parse(t[9]);
    			// The column is upper-cased and compared with "TRUE": "true" and "True" give true,
    			// while "1", "yes" or an empty cell give false.
    			m_FlyMount = (t[10].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
                // Appended in order, so BattleSkillList[0] is column 11 and BattleSkillList[4] is
                // column 15; column 16 between the two lists is a plain integer.
                m_BattleSkillList.Add(int.Parse(t[11]));
    			m_BattleSkillList.Add(int.Parse(t[12]));
    			m_BattleSkillList.Add(int.Parse(t[13]));
    			m_BattleSkillList.Add(int.Parse(t[14]));
    			m_BattleSkillList.Add(int.Parse(t[15]));
    			m_DescStrId = int.Parse(t[16]);
    			m_UnlockDescStrIdList.Add(int.Parse(t[17]));
    			m_UnlockDescStrIdList.Add(int.Parse(t[18]));
    			m_AvatarExp = int.Parse(t[19]);
    			m_AvatarDesc = int.Parse(t[20]);
    			m_IsActiveShow = (t[21].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
    			m_RankFakeObjID = int.Parse(t[22]);
    			m_ExpireDays = int.Parse(t[23]);
    			m_OpenServerDay = int.Parse(t[24]);
    			m_IsShowOnUI = (t[25].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
                // Once set, no getter calls Init, so the empty dataRow is never split.
                mIsInit = true;
            }
        }
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Same column mapping as the eager branch of Load without column 0; a layout change must
        /// be applied to both.
        /// </summary>
        private void Init()
        {
            string[] t=dataRow.Split('\t');
    		m_Name = t[1];
    		m_Icon = t[2];
    		m_ModelID = int.Parse(t[3]);
    		m_NameSprite = t[4];
    		m_FakeObjID = int.Parse(t[5]);
    		m_UnlockStep = t[6];
    		m_UnLockType = int.Parse(t[7]);
    		m_UnLockParam = int.Parse(t[8]);
    		m_UnLockParamSec = int.Parse(t[9]);
    		m_FlyMount = (t[10].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
            m_BattleSkillList.Add(int.Parse(t[11]));
    		m_BattleSkillList.Add(int.Parse(t[12]));
    		m_BattleSkillList.Add(int.Parse(t[13]));
    		m_BattleSkillList.Add(int.Parse(t[14]));
    		m_BattleSkillList.Add(int.Parse(t[15]));
    		m_DescStrId = int.Parse(t[16]);
    		m_UnlockDescStrIdList.Add(int.Parse(t[17]));
    		m_UnlockDescStrIdList.Add(int.Parse(t[18]));
    		m_AvatarExp = int.Parse(t[19]);
    		m_AvatarDesc = int.Parse(t[20]);
    		m_IsActiveShow = (t[21].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
    		m_RankFakeObjID = int.Parse(t[22]);
    		m_ExpireDays = int.Parse(t[23]);
    		m_OpenServerDay = int.Parse(t[24]);
    		m_IsShowOnUI = (t[25].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
            // Reached only when every parse succeeded; if one throws, mIsInit stays false and
            // dataRow is kept, so the next getter retries Init.
            mIsInit = true;
            dataRow = string.Empty;
        }        
    }
    /// <summary>
    /// Empty subclass of DataInstance&lt;Tab_PetMount&gt;; it adds no members.
    /// </summary>
    public class Tab_PetMountProvider:DataInstance<Tab_PetMount>
    { }

}
