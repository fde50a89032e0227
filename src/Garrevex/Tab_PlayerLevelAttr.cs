/*
 * Holds one row of per-level player stats: a role id kept as text, a level and eight integer
 * stats, read from 11 tab-separated columns. The id is parsed in Load in both modes; under
 * DataProvider.IsDelayLoad the other columns wait for the first getter call, which runs Init once
 * and discards the raw row, while in eager mode Load parses them all and Init is never reached.
 */
namespace Garrevex
{
    public class Tab_PlayerLevelAttr : IDataUnit
    {    
    	private int m_Id;
    	/// <summary>
    	/// Never triggers Init because both Load branches set m_Id.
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
    	private string m_RoleID;
    	/// <summary>
    	/// Stored as the raw column text, so a value like "1" stays a string and this column cannot
    	/// cause a parse failure.
    	/// </summary>
    	public string RoleID
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_RoleID; 
    		}
    		set
    		{
    			m_RoleID = value;
    		}
    	}    
    	private int m_level;
    	/// <summary>
    	/// From here on each getter parses a delayed row on its first read.
    	/// </summary>
    	public int level
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_level; 
    		}
    		set
    		{
    			m_level = value;
    		}
    	}    
    	private int m_MaxHP;
    	public int MaxHP
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_MaxHP; 
    		}
    		set
    		{
    			m_MaxHP = value;
    		}
    	}    
    	private int m_PAttack;
    	public int PAttack
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_PAttack; 
    		}
    		set
    		{
    			m_PAttack = value;
    		}
    	}    
    	private int m_MAttack;
    	public int MAttack
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_MAttack; 
    		}
    		set
    		{
    			m_MAttack = value;
    		}
    	}    
    	private int m_PMDefense;
    	public int PMDefense
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_PMDefense; 
    		}
    		set
    		{
    			m_PMDefense = value;
    		}
    	}    
    	private int m_Hit;
    	public int Hit
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Hit; 
    		}
    		set
    		{
    			m_Hit = value;
    		}
    	}    
    	private int m_Dodge;
    	public int Dodge
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Dodge; 
    		}
    		set
    		{
    			m_Dodge = value;
    		}
    	}    
    	private int m_Critical;
    	public int Critical
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Critical; 
    		}
    		set
    		{
    			m_Critical = value;
    		}
    	}    
    	private int m_MaxVitality;
    	public int MaxVitality
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_MaxVitality; 
    		}
    		set
    		{
    			m_MaxVitality = value;
    		}
    	}     
        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Needs at least 11 columns; columns 2 to 10 go through int.Parse, which throws
        /// FormatException on non-numeric text and OverflowException on values beyond int range.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a row starting "1001\t" only "1001" is parsed here; without any tab
                // Substring throws.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                string[] t=dataRow.Split('\t');
    			m_Id = int.Parse(t[0]);
    			m_RoleID = t[1];
    			m_level = int.Parse(t[2]);
    			m_MaxHP = int.Parse(t[3]);
    			m_PAttack = int.Parse(t[4]);
    			m_MAttack = int.Parse(t[5]);
    			m_PMDefense = int.Parse(t[6]);
    			m_Hit = int.Parse(t[7]);
    			m_Dodge = int.Parse(t[8]);
    			m_Critical = int.Parse(t[9]);
    			m_MaxVitality = int.Parse(t[10]);
                // With this set, getters go straight to the fields and dataRow stays empty.
                mIsInit = true;
            }
        }
        /// <summary>
        /// Returns Id without calling Init, so keying the table leaves delayed rows unparsed.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Same mapping as the eager branch without column 0; a column change has to be made in
        /// both.
        /// </summary>
        private void Init()
        {
            string[] t=dataRow.Split('\t');
    		m_RoleID = t[1];
    		m_level = int.Parse(t[2]);
    		m_MaxHP = int.Parse(t[3]);
    		m_PAttack = int.Parse(t[4]);
    		m_MAttack = int.Parse(t[5]);
    		m_PMDefense = int.Parse(t[6]);
    		m_Hit = int.Parse(t[7]);
    		m_Dodge = int.Parse(t[8]);
    		m_Critical = int.Parse(t[9]);
    		m_MaxVitality = int.Parse(t[10]);
            // Reached only when every parse succeeded; otherwise the row is kept and the next
            // getter runs Init again.
            mIsInit = true;
            dataRow = string.Empty;
        }        
    }
    /// <summary>
    /// Empty subclass of DataInstance&lt;Tab_PlayerLevelAttr&gt;; it adds no members.
    /// </summary>
    public class Tab_PlayerLevelAttrProvider:DataInstance<Tab_PlayerLevelAttr>
    { }

}
