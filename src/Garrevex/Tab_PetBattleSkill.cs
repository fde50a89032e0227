/*
 * Holds one pet battle skill row parsed from five tab-separated columns: a name, then three
 * integers after the id. Load always parses the id; with DataProvider.IsDelayLoad set the other
 * four wait until the first getter call runs Init, otherwise Load parses them at once and Init
 * never runs.
 */
namespace Garrevex
{
    public class Tab_PetBattleSkill : IDataUnit
    {    
    	private int m_Id;
    	/// <summary>
    	/// Id skips Init, so GetId never forces parsing of a delayed row.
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
    	private int m_PassiveSkillId;
    	public int PassiveSkillId
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_PassiveSkillId; 
    		}
    		set
    		{
    			m_PassiveSkillId = value;
    		}
    	}    
    	private int m_ItemId;
    	public int ItemId
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_ItemId; 
    		}
    		set
    		{
    			m_ItemId = value;
    		}
    	}    
    	private int m_ItemCount;
    	public int ItemCount
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_ItemCount; 
    		}
    		set
    		{
    			m_ItemCount = value;
    		}
    	}     
        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Expects at least five columns; a non-numeric value in column 0, 2, 3 or 4 makes
        /// int.Parse throw FormatException, and a short row throws IndexOutOfRangeException.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab; a row without any tab makes Substring
                // throw.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                string[] t=dataRow.Split('\t');
    			m_Id = int.Parse(t[0]);
    			m_Name = t[1];
    			m_PassiveSkillId = int.Parse(t[2]);
    			m_ItemId = int.Parse(t[3]);
    			m_ItemCount = int.Parse(t[4]);
                mIsInit = true;
            }
        }
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Repeats the eager parsing for columns 1 to 4, then clears dataRow; mIsInit stops a
        /// second run on the empty string.
        /// </summary>
        private void Init()
        {
            string[] t=dataRow.Split('\t');
    		m_Name = t[1];
    		m_PassiveSkillId = int.Parse(t[2]);
    		m_ItemId = int.Parse(t[3]);
    		m_ItemCount = int.Parse(t[4]);
            mIsInit = true;
            dataRow = string.Empty;
        }        
    }
    /// <summary>
    /// Empty subclass of the generic table type for this row; it adds no members.
    /// </summary>
    public class Tab_PetBattleSkillProvider:DataInstance<Tab_PetBattleSkill>
    { }

}
