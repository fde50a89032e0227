/*
 * Turns one tab-separated table row into a pet record with nine scalar columns and ten attribute
 * triplets. Load always parses the leading id; when DataProvider.IsDelayLoad is set it keeps the
 * raw row, and the first read of any other property calls Init, which parses the rest once, marks
 * the record initialized and drops the row. Without delayed loading, Load parses every column at
 * once and Init never runs. Tab_PetBaseProvider is an empty subclass of the generic
 * DataInstance<Tab_PetBase>, and the static Instance hands out that base type's Instance.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
    public class Tab_PetBase : IDataUnit
    {    
        /// <summary>
        /// Forwards to the static Instance of DataInstance&lt;Tab_PetBase&gt;, so callers can reach
        /// the table through the row type itself.
        /// </summary>
        public static DataInstance<Tab_PetBase> Instance
        {
            get { return DataInstance<Tab_PetBase>.Instance; }
        }

    	private int m_Id;
    	/// <summary>
    	/// Id's getter never calls Init, because Load fills m_Id in both modes, so reading it
    	/// leaves a delayed row unparsed.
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
    	private int m_MaxLevel;
    	/// <summary>
    	/// Every getter from here on runs Init the first time it is read while mIsInit is false, so
    	/// in delayed mode the first such read pays for splitting and parsing the whole row.
    	/// </summary>
    	public int MaxLevel
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_MaxLevel; 
    		}
    		set
    		{
    			m_MaxLevel = value;
    		}
    	}    
    	private int m_Step;
    	public int Step
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Step; 
    		}
    		set
    		{
    			m_Step = value;
    		}
    	}    
    	private string m_StepSprite;
    	public string StepSprite
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_StepSprite; 
    		}
    		set
    		{
    			m_StepSprite = value;
    		}
    	}    
    	private int m_Exp;
    	public int Exp
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Exp; 
    		}
    		set
    		{
    			m_Exp = value;
    		}
    	}    
    	private float m_Speed;
    	/// <summary>
    	/// Speed is the only floating-point column and the only one parsed with an explicit
    	/// culture.
    	/// </summary>
    	public float Speed
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_Speed; 
    		}
    		set
    		{
    			m_Speed = value;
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
    	private int m_MoneyType;
    	public int MoneyType
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_MoneyType; 
    		}
    		set
    		{
    			m_MoneyType = value;
    		}
    	}    
    	private int m_QuickItemCount;
    	public int QuickItemCount
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_QuickItemCount; 
    		}
    		set
    		{
    			m_QuickItemCount = value;
    		}
    	}    
    	private List<int> m_AttrIdList = new List<int>();
    	/// <summary>
    	/// The three attribute lists are filled in step, one entry per triplet, so index i of each
    	/// list comes from the same triplet; after parsing each holds ten entries.
    	/// </summary>
    	public List<int> AttrIdList
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_AttrIdList; 
    		}
    		set
    		{
    			m_AttrIdList = value;
    		}
    	}    
    	private List<int> m_AttrValueList = new List<int>();
    	public List<int> AttrValueList
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_AttrValueList; 
    		}
    		set
    		{
    			m_AttrValueList = value;
    		}
    	}    
    	private List<int> m_AttrValueIncList = new List<int>();
    	public List<int> AttrValueIncList
    	{
    		get
    		{
    			if(!mIsInit)	Init();
    			return m_AttrValueIncList; 
    		}
    		set
    		{
    			m_AttrValueIncList = value;
    		}
    	}     
        /// <summary>
        /// True once every column has been parsed, either by the eager branch of Load or by Init;
        /// it gates all lazy getters.
        /// </summary>
        private bool mIsInit;
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init; it is string.Empty
        /// otherwise.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// The row needs at least 39 tab-separated columns (indices 0 to 38) and extra ones are
        /// ignored; a short row throws IndexOutOfRangeException and non-numeric text throws
        /// FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so a row starting "12\t5\t" gives
                // id 12; a row with no tab makes IndexOf return -1 and Substring throw.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                string[] t=dataRow.Split('\t');
    			m_Id = int.Parse(t[0]);
    			m_MaxLevel = int.Parse(t[1]);
    			m_Step = int.Parse(t[2]);
    			m_StepSprite = t[3];
    			m_Exp = int.Parse(t[4]);
    			// InvariantCulture makes "1.5" read as 1.5 whatever the machine's locale, where a
    			// culture using comma decimals would not.
    			m_Speed = float.Parse(t[5], CultureInfo.InvariantCulture);
    			m_ItemID = int.Parse(t[6]);
    			m_MoneyType = int.Parse(t[7]);
    			m_QuickItemCount = int.Parse(t[8]);
                // Columns 9 to 38 are ten triplets of attribute id, value and increment; triplet k
                // starts at column 9 + 3k, so k = 2 reads columns 15, 16 and 17.
                m_AttrIdList.Add(int.Parse(t[9]));
    			m_AttrValueList.Add(int.Parse(t[10]));
    			m_AttrValueIncList.Add(int.Parse(t[11]));
    			m_AttrIdList.Add(int.Parse(t[12]));
    			m_AttrValueList.Add(int.Parse(t[13]));
    			m_AttrValueIncList.Add(int.Parse(t[14]));
    			m_AttrIdList.Add(int.Parse(t[15]));
    			m_AttrValueList.Add(int.Parse(t[16]));
    			m_AttrValueIncList.Add(int.Parse(t[17]));
    			m_AttrIdList.Add(int.Parse(t[18]));
    			m_AttrValueList.Add(int.Parse(t[19]));
    			m_AttrValueIncList.Add(int.Parse(t[20]));
    			m_AttrIdList.Add(int.Parse(t[21]));
    			m_AttrValueList.Add(int.Parse(t[22]));
    			m_AttrValueIncList.Add(int.Parse(t[23]));
    			m_AttrIdList.Add(int.Parse(t[24]));
    			m_AttrValueList.Add(int.Parse(t[25]));
    			m_AttrValueIncList.Add(int.Parse(t[26]));
    			m_AttrIdList.Add(int.Parse(t[27]));
    			m_AttrValueList.Add(int.Parse(t[28]));
    			m_AttrValueIncList.Add(int.Parse(t[29]));
    			m_AttrIdList.Add(int.Parse(t[30]));
    			m_AttrValueList.Add(int.Parse(t[31]));
    			m_AttrValueIncList.Add(int.Parse(t[32]));
    			m_AttrIdList.Add(int.Parse(t[33]));
    			m_AttrValueList.Add(int.Parse(t[34]));
    			m_AttrValueIncList.Add(int.Parse(t[35]));
    			m_AttrIdList.Add(int.Parse(t[36]));
    			m_AttrValueList.Add(int.Parse(t[37]));
    			m_AttrValueIncList.Add(int.Parse(t[38]));
                // With this set no getter calls Init, so the empty dataRow is never split in eager
                // mode.
                mIsInit = true;
            }
        }
        /// <summary>
        /// Returns the key through Id, which never triggers Init, so looking rows up by id keeps
        /// delayed rows unparsed.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Mirrors the eager branch of Load but skips column 0, already parsed into m_Id; any
        /// change to the column layout has to be made in both places.
        /// </summary>
        private void Init()
        {
            string[] t=dataRow.Split('\t');
    		m_MaxLevel = int.Parse(t[1]);
    		m_Step = int.Parse(t[2]);
    		m_StepSprite = t[3];
    		m_Exp = int.Parse(t[4]);
    		m_Speed = float.Parse(t[5], CultureInfo.InvariantCulture);
    		m_ItemID = int.Parse(t[6]);
    		m_MoneyType = int.Parse(t[7]);
    		m_QuickItemCount = int.Parse(t[8]);
            m_AttrIdList.Add(int.Parse(t[9]));
    		m_AttrValueList.Add(int.Parse(t[10]));
    		m_AttrValueIncList.Add(int.Parse(t[11]));
    		m_AttrIdList.Add(int.Parse(t[12]));
    		m_AttrValueList.Add(int.Parse(t[13]));
    		m_AttrValueIncList.Add(int.Parse(t[14]));
    		m_AttrIdList.Add(int.Parse(t[15]));
    		m_AttrValueList.Add(int.Parse(t[16]));
    		m_AttrValueIncList.Add(int.Parse(t[17]));
    		m_AttrIdList.Add(int.Parse(t[18]));
    		m_AttrValueList.Add(int.Parse(t[19]));
    		m_AttrValueIncList.Add(int.Parse(t[20]));
    		m_AttrIdList.Add(int.Parse(t[21]));
    		m_AttrValueList.Add(int.Parse(t[22]));
    		m_AttrValueIncList.Add(int.Parse(t[23]));
    		m_AttrIdList.Add(int.Parse(t[24]));
    		m_AttrValueList.Add(int.Parse(t[25]));
    		m_AttrValueIncList.Add(int.Parse(t[26]));
    		m_AttrIdList.Add(int.Parse(t[27]));
    		m_AttrValueList.Add(int.Parse(t[28]));
    		m_AttrValueIncList.Add(int.Parse(t[29]));
    		m_AttrIdList.Add(int.Parse(t[30]));
    		m_AttrValueList.Add(int.Parse(t[31]));
    		m_AttrValueIncList.Add(int.Parse(t[32]));
    		m_AttrIdList.Add(int.Parse(t[33]));
    		m_AttrValueList.Add(int.Parse(t[34]));
    		m_AttrValueIncList.Add(int.Parse(t[35]));
    		m_AttrIdList.Add(int.Parse(t[36]));
    		m_AttrValueList.Add(int.Parse(t[37]));
    		m_AttrValueIncList.Add(int.Parse(t[38]));
            // If a parse above throws, these two lines never run, so mIsInit stays false, dataRow
            // is kept and the next getter calls Init again.
            mIsInit = true;
            // Releases the row text once parsed; mIsInit keeps Init from running again on the
            // now-empty string, whose split would have no column 1.
            dataRow = string.Empty;
        }        
    }
    /// <summary>
    /// Empty subclass that gives the DataInstance&lt;Tab_PetBase&gt; table its own type name; it
    /// adds no members.
    /// </summary>
    public class Tab_PetBaseProvider:DataInstance<Tab_PetBase>
    { }

}
