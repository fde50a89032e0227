/*
 * Parses a soul stone row of 13 tab-separated columns into four integers and two four-entry lists.
 * Load reads the id from column 0 in both modes and, with DataProvider.IsDelayLoad set, defers the
 * remaining columns to Init on the first getter call, which then drops the stored row. In eager
 * mode Load parses everything itself and marks the record initialized.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_PetSoulStone : IDataUnit
    {    
        /// <summary>
        /// Exposes DataInstance&lt;Tab_PetSoulStone&gt;.Instance through the row type.
        /// </summary>
        public static DataInstance<Tab_PetSoulStone> Instance
        {
            get { return DataInstance<Tab_PetSoulStone>.Instance; }
        }

    	private int m_Id;
    	/// <summary>
    	/// Never triggers Init, since Load sets m_Id in both modes.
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
    	private int m_Type;
    	public int Type
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Type; 
    		}
    		set
    		{
    			m_Type = value;
    		}
    	}    
    	private int m_Level;
    	public int Level
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Level; 
    		}
    		set
    		{
    			m_Level = value;
    		}
    	}    
    	private int m_ItemID;
    	public int ItemID
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_ItemID; 
    		}
    		set
    		{
    			m_ItemID = value;
    		}
    	}    
    	private int m_UnlockLimit;
    	public int UnlockLimit
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_UnlockLimit; 
    		}
    		set
    		{
    			m_UnlockLimit = value;
    		}
    	}    
    	private List<int> m_AttrIDList = new List<int>();
    	/// <summary>
    	/// AttrIDList[i] comes from column 5 + i and AttrList[i] from column 9 + i, so both hold
    	/// four entries with matching indices; for i = 2 these are columns 7 and 11.
    	/// </summary>
    	public List<int> AttrIDList
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_AttrIDList; 
    		}
    		set
    		{
    			m_AttrIDList = value;
    		}
    	}    
    	private List<int> m_AttrList = new List<int>();
    	public List<int> AttrList
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_AttrList; 
    		}
    		set
    		{
    			m_AttrList = value;
    		}
    	}     
        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Needs at least 13 columns; a short row throws IndexOutOfRangeException and non-numeric
        /// text throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text up to the first tab, leaving the other columns for Init; a
                // row with no tab makes Substring throw.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                string[] t=dataRow.Split('\t');
    			m_Id = int.Parse(t[0]);
    			m_Type = int.Parse(t[1]);
    			m_Level = int.Parse(t[2]);
    			m_ItemID = int.Parse(t[3]);
    			m_UnlockLimit = int.Parse(t[4]);
                // The four ids take columns 5 to 8 as a block and the four values columns 9 to 12,
                // rather than alternating.
                m_AttrIDList.Add(int.Parse(t[5]));
    			m_AttrIDList.Add(int.Parse(t[6]));
    			m_AttrIDList.Add(int.Parse(t[7]));
    			m_AttrIDList.Add(int.Parse(t[8]));
    			m_AttrList.Add(int.Parse(t[9]));
    			m_AttrList.Add(int.Parse(t[10]));
    			m_AttrList.Add(int.Parse(t[11]));
    			m_AttrList.Add(int.Parse(t[12]));
                mIsInit = true;
            }
        }
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Reparses columns 1 to 12 exactly as the eager branch does; if it throws, mIsInit stays
        /// false and the row is kept for another try.
        /// </summary>
        private void Init()
        {
            string[] t=dataRow.Split('\t');
    		m_Type = int.Parse(t[1]);
    		m_Level = int.Parse(t[2]);
    		m_ItemID = int.Parse(t[3]);
    		m_UnlockLimit = int.Parse(t[4]);
            m_AttrIDList.Add(int.Parse(t[5]));
    		m_AttrIDList.Add(int.Parse(t[6]));
    		m_AttrIDList.Add(int.Parse(t[7]));
    		m_AttrIDList.Add(int.Parse(t[8]));
    		m_AttrList.Add(int.Parse(t[9]));
    		m_AttrList.Add(int.Parse(t[10]));
    		m_AttrList.Add(int.Parse(t[11]));
    		m_AttrList.Add(int.Parse(t[12]));
            mIsInit = true;
            // mIsInit, set just above, is what stops Init from later splitting this emptied
            // string.
            dataRow = string.Empty;
        }        
    }
    /// <summary>
    /// Empty subclass of DataInstance&lt;Tab_PetSoulStone&gt;; it adds no members.
    /// </summary>
    public class Tab_PetSoulStoneProvider:DataInstance<Tab_PetSoulStone>
    { }

}
