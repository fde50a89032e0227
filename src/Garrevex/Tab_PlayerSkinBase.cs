/*
 * Parses a player skin row of 18 tab-separated columns into integers, a name, one yes/no flag and
 * a four-entry colour id list. Its key property is ID, which GetId returns. Load reads the key
 * from column 0 in both modes; with DataProvider.IsDelayLoad it keeps the row for Init, run by the
 * first read of any other property, which then clears the row, while in eager mode Load parses
 * every column and Init never runs.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_PlayerSkinBase : IDataUnit
    {    
    	private int m_ID;
    	/// <summary>
    	/// Read without Init, since Load sets m_ID in both modes; GetId relies on this to stay
    	/// cheap.
    	/// </summary>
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
    	private string m_Name;
    	/// <summary>
    	/// Each getter from here on triggers Init on the first read of a delayed row.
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
    	private int m_Sort;
    	public int Sort
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Sort; 
    		}
    		set
    		{
    			m_Sort = value;
    		}
    	}    
    	private int m_OccupationLimit;
    	public int OccupationLimit
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_OccupationLimit; 
    		}
    		set
    		{
    			m_OccupationLimit = value;
    		}
    	}    
    	private int m_SexLimit;
    	public int SexLimit
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_SexLimit; 
    		}
    		set
    		{
    			m_SexLimit = value;
    		}
    	}    
    	private int m_EquipType;
    	public int EquipType
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_EquipType; 
    		}
    		set
    		{
    			m_EquipType = value;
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
    	private List<int> m_PartColorIDList = new List<int>();
    	/// <summary>
    	/// Four entries after parsing, from columns 7 to 10 in order; PartsNumber in column 11 is
    	/// parsed separately and nothing here checks it against this count.
    	/// </summary>
    	public List<int> PartColorIDList
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_PartColorIDList; 
    		}
    		set
    		{
    			m_PartColorIDList = value;
    		}
    	}    
    	private int m_PartsNumber;
    	public int PartsNumber
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_PartsNumber; 
    		}
    		set
    		{
    			m_PartsNumber = value;
    		}
    	}    
    	private int m_LimitType;
    	public int LimitType
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_LimitType; 
    		}
    		set
    		{
    			m_LimitType = value;
    		}
    	}    
    	private int m_LimitValue;
    	public int LimitValue
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_LimitValue; 
    		}
    		set
    		{
    			m_LimitValue = value;
    		}
    	}    
    	private int m_UnLockItemId;
    	public int UnLockItemId
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_UnLockItemId; 
    		}
    		set
    		{
    			m_UnLockItemId = value;
    		}
    	}    
    	private bool m_EquipOnGet;
    	/// <summary>
    	/// True only when column 15 reads TRUE in any letter case; "1" or an empty cell gives
    	/// false.
    	/// </summary>
    	public bool EquipOnGet
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_EquipOnGet; 
    		}
    		set
    		{
    			m_EquipOnGet = value;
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
        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Needs at least 18 columns; a short row throws IndexOutOfRangeException and non-numeric
        /// text in an integer column throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so a row starting "7\tCoat\t"
                // gives ID 7; a row with no tab makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                string[] t=dataRow.Split('\t');
    			m_ID = int.Parse(t[0]);
    			m_Name = t[1];
    			m_Sort = int.Parse(t[2]);
    			m_OccupationLimit = int.Parse(t[3]);
    			m_SexLimit = int.Parse(t[4]);
    			m_EquipType = int.Parse(t[5]);
    			m_ModelID = int.Parse(t[6]);
                m_PartColorIDList.Add(int.Parse(t[7]));
    			m_PartColorIDList.Add(int.Parse(t[8]));
    			m_PartColorIDList.Add(int.Parse(t[9]));
    			m_PartColorIDList.Add(int.Parse(t[10]));
    			m_PartsNumber = int.Parse(t[11]);
    			m_LimitType = int.Parse(t[12]);
    			m_LimitValue = int.Parse(t[13]);
    			m_UnLockItemId = int.Parse(t[14]);
    			// ToUpper then Equals("TRUE") accepts true in any letter case and maps every other
    			// value to false.
    			m_EquipOnGet = (t[15].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
    			m_AvatarExp = int.Parse(t[16]);
    			m_ExpireDays = int.Parse(t[17]);
                // With this set, getters never call Init and dataRow stays empty.
                mIsInit = true;
            }
        }
        /// <summary>
        /// Returns ID, which never calls Init, so keying the table leaves delayed rows unparsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Mirrors the eager branch from column 1 onward; both must change together if the column
        /// layout changes.
        /// </summary>
        private void Init()
        {
            string[] t=dataRow.Split('\t');
    		m_Name = t[1];
    		m_Sort = int.Parse(t[2]);
    		m_OccupationLimit = int.Parse(t[3]);
    		m_SexLimit = int.Parse(t[4]);
    		m_EquipType = int.Parse(t[5]);
    		m_ModelID = int.Parse(t[6]);
            m_PartColorIDList.Add(int.Parse(t[7]));
    		m_PartColorIDList.Add(int.Parse(t[8]));
    		m_PartColorIDList.Add(int.Parse(t[9]));
    		m_PartColorIDList.Add(int.Parse(t[10]));
    		m_PartsNumber = int.Parse(t[11]);
    		m_LimitType = int.Parse(t[12]);
    		m_LimitValue = int.Parse(t[13]);
    		m_UnLockItemId = int.Parse(t[14]);
    		m_EquipOnGet = (t[15].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
    		m_AvatarExp = int.Parse(t[16]);
    		m_ExpireDays = int.Parse(t[17]);
            // These run only if every parse succeeded; mIsInit then stops Init from splitting the
            // cleared row, and on failure the row is kept for another attempt.
            mIsInit = true;
            dataRow = string.Empty;
        }        
    }
    /// <summary>
    /// Empty subclass of DataInstance&lt;Tab_PlayerSkinBase&gt;; it adds no members.
    /// </summary>
    public class Tab_PlayerSkinBaseProvider:DataInstance<Tab_PlayerSkinBase>
    { }

}
