/*
 * Holds one row of a sixteen-column tab-separated table: an integer key, two text columns (Name in
 * 1 and Icon in 5), two TRUE/FALSE flags (3 and 4) and eleven other integers. Load parses all of
 * them at once, or, when DataProvider.IsDelayLoad is true, keeps the raw row and parses only the
 * key. The first non-key getter then runs Init, which fills the rest from the same column indexes
 * and discards the row.
 */
using UnityEngine;

namespace Garrevex
{
    //技能基础
    //技能基础
    //编制代码，请勿修改，修改无效
    public class Tab_SkillBase: IDataUnit
    {
        
    	private int m_Id;
    	
    	private string m_Name; 
    	private int m_LevelUpID; 
    	private bool m_IsShowSkillName; 
    	private bool m_IsAutoSelectTar; 
    	private string m_Icon; 
    	private int m_SkillClass; 
    	private int m_UseType; 
    	private int m_IsMove; 
    	private int m_IsMoveBreak; 
    	private int m_IsSkillBreak; 
    	private int m_IsBreakBeAttacked; 
    	private int m_TargetType; 
    	private int m_SelLogic; 
    	private int m_IsNeedStopEffectId; 
    	private int m_IsTargetDieBreak; 
    	/// <summary>
    	/// Stays false after a delayed Load until a non-key getter runs Init.
    	/// </summary>
    	private bool mIsInit;
    	
    	public  int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
    	
    	//技能名称
        public string Name
        {
            // Column 1, returned exactly as the cell holds it: not trimmed, and an empty cell
            // gives an empty string rather than null.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set {m_Name = value;}
        }
    	//技能等级变化取代牌组 无需取代时填0，需要取代时填取代技能ID
        public int LevelUpID
        {
            // Column 2, read with int.Parse.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_LevelUpID;
            }
            set {m_LevelUpID = value;}
        }
    	//技能使用时是否播放技能名称
        public bool IsShowSkillName
        {
            // Column 3; true only when the cell upper-cases to TRUE, so True or true give true,
            // while 1, yes or a blank cell give false.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsShowSkillName;
            }
            set {m_IsShowSkillName = value;}
        }
    	//目标为敌我时，是否自动选取目标
        public bool IsAutoSelectTar
        {
            // Column 4, parsed the same way as IsShowSkillName.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsAutoSelectTar;
            }
            set {m_IsAutoSelectTar = value;}
        }
    	//按钮上显示的技能图标
        public string Icon
        {
            // Column 5, kept as raw text like Name.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set {m_Icon = value;}
        }
    	//(技能额外属性)
        public int SkillClass
        {
            // Column 6.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SkillClass;
            }
            set {m_SkillClass = value;}
        }
    	//施法本上显示模式(0,可选目标单攻 ; 1,范围攻击 ; 3,释放之后可再转向 ; 5,范围+转向 ;)
        public int UseType
        {
            // Column 7, kept as the raw integer; nothing here limits it to the modes listed above.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UseType;
            }
            set {m_UseType = value;}
        }
    	//技能释放时是否需要移动
        public int IsMove
        {
            // Columns 8 to 11 and 15 hold flags as ints read with int.Parse, so their cells must
            // be numbers such as 0 or 1; the word TRUE there throws FormatException.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsMove;
            }
            set {m_IsMove = value;}
        }
    	//技能加载和(喊话-持续时间期间)时是否可以移动break 或 power时移动break
        public int IsMoveBreak
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsMoveBreak;
            }
            set {m_IsMoveBreak = value;}
        }
    	//技能释放期间是否打断技能
        public int IsSkillBreak
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsSkillBreak;
            }
            set {m_IsSkillBreak = value;}
        }
    	//技能施法期间是否被组件打断
        public int IsBreakBeAttacked
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsBreakBeAttacked;
            }
            set {m_IsBreakBeAttacked = value;}
        }
    	//技能目标类型(0 仅限自身 4无目标 6指向性技能)
        public int TargetType
        {
            // Column 12, stored as given with no range check.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_TargetType;
            }
            set {m_TargetType = value;}
        }
    	//多个单位随机释放，限制范围最多释放次数，为0表示随机本来就不会有重叠的
        public int SelLogic
        {
            // Column 13.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SelLogic;
            }
            set {m_SelLogic = value;}
        }
    	//技能需要停止显示的特效ID
        public int IsNeedStopEffectId
        {
            // Column 14.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsNeedStopEffectId;
            }
            set {m_IsNeedStopEffectId = value;}
        }
    	//技能目标死亡时，技能是否break
        public int IsTargetDieBreak
        {
            // Column 15, the last one read, so a row needs at least sixteen cells.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsTargetDieBreak;
            }
            set {m_IsTargetDieBreak = value;}
        }
    
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The key is the text before the first tab; a row with no tab makes Substring
                // throw.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            var columns = dataRow.Split('\t');
            	
                	
                	
                	m_Id = int.Parse(columns[ 0]);
                	
                	
                	
                	
                	m_Name = columns[ 1];
                	m_LevelUpID = int.Parse(columns[ 2]); 
                	// The ternary returns the result of Equals; any text other than TRUE, in any
                	// letter case, maps to false instead of throwing.
                	m_IsShowSkillName = columns[3].ToUpper().Equals("TRUE") ? true : false; 
                	m_IsAutoSelectTar = columns[4].ToUpper().Equals("TRUE") ? true : false; 
                	m_Icon = columns[5]; 
                	m_SkillClass = int.Parse(columns[ 6]); 
                	m_UseType = int.Parse(columns[ 7]); 
                	m_IsMove = int.Parse(columns[ 8]); 
                	m_IsMoveBreak = int.Parse(columns[ 9]); 
                	m_IsSkillBreak = int.Parse(columns[ 10]); 
                	m_IsBreakBeAttacked = int.Parse(columns[ 11]); 
                	m_TargetType = int.Parse(columns[ 12]); 
                	m_SelLogic = int.Parse(columns[ 13]); 
                	m_IsNeedStopEffectId = int.Parse(columns[ 14]); 
                	m_IsTargetDieBreak = int.Parse(columns[ 15]); 
                	mIsInit = true;
        }
    
        public int GetId()
        {
            // Returns the key without calling Init.
            return Id;
        }
    
    	
    	private string dataRow = string.Empty;
    	
    	private void Init()
    	{
    	    var columns = dataRow.Split('\t');
    	    	
            	// Init repeats Load's column indexes from 1 on; changing one without the other
            	// makes delayed and eager loading produce different fields.
            	m_Name = columns[1];
            	m_LevelUpID = int.Parse(columns[2]); 
            	m_IsShowSkillName = columns[3].ToUpper().Equals("TRUE") ? true : false; 
            	m_IsAutoSelectTar = columns[4].ToUpper().Equals("TRUE") ? true : false; 
            	m_Icon = columns[5]; 
            	m_SkillClass = int.Parse(columns[6]); 
            	m_UseType = int.Parse(columns[7]); 
            	m_IsMove = int.Parse(columns[8]); 
            	m_IsMoveBreak = int.Parse(columns[9]); 
            	m_IsSkillBreak = int.Parse(columns[10]); 
            	m_IsBreakBeAttacked = int.Parse(columns[11]); 
            	m_TargetType = int.Parse(columns[12]); 
            	m_SelLogic = int.Parse(columns[13]); 
            	m_IsNeedStopEffectId = int.Parse(columns[14]); 
            	m_IsTargetDieBreak = int.Parse(columns[15]); 
            	mIsInit = true;
            	dataRow=string.Empty;
    	}
    }
}
