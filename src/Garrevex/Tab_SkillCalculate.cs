/*
 * Holds one row of an eight-column tab-separated table of integers: the key in column 0 and seven
 * values in columns 1 to 7. Load parses everything immediately, or, when DataProvider.IsDelayLoad
 * is true, keeps the row and parses only the key. The first read of another property then runs
 * Init, which parses columns 1 to 7 and drops the row.
 */
using UnityEngine;

namespace Garrevex
{
    //技能数值计算
    //模拟目标身上的数值增长
    //编制代码，请勿修改，修改无效
    public class Tab_SkillCalculate: IDataUnit
    {
        
    	private int m_ID;
    	
    	private int m_BaseValue; 
    	private int m_MaxBaseVal; 
    	private int m_MandomWeight; 
    	private int m_SkillExId; 
    	private int m_SkillLevelValue; 
    	private int m_TheurgyLevelValue; 
    	private int m_MaxTheurgyLevelVal; 
    	/// <summary>
    	/// Stays false after a delayed Load until a non-key getter runs Init.
    	/// </summary>
    	private bool mIsInit;
    	
    	public  int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
    	
    	//基础值
        public int BaseValue
        {
            // Column 1; parsing does not compare it with MaxBaseVal in column 2, so any relation
            // between the two is left to the code that reads them.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_BaseValue;
            }
            set {m_BaseValue = value;}
        }
    	//最大值
        public int MaxBaseVal
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxBaseVal;
            }
            set {m_MaxBaseVal = value;}
        }
    	//经符权重
        public int MandomWeight
        {
            // Column 3.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MandomWeight;
            }
            set {m_MandomWeight = value;}
        }
    	//追加技能的Id
        public int SkillExId
        {
            // Column 4.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SkillExId;
            }
            set {m_SkillExId = value;}
        }
    	//技能等级系数 level对应命根的等级
        public int SkillLevelValue
        {
            // Column 5.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SkillLevelValue;
            }
            set {m_SkillLevelValue = value;}
        }
    	//通灵血脉等级系数level对应命根等级从10开始，比如10-29为1，30-49为2
        public int TheurgyLevelValue
        {
            // Column 6, stored as the table gives it; the level banding in the note above is not
            // computed here.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_TheurgyLevelValue;
            }
            set {m_TheurgyLevelValue = value;}
        }
    	//通灵血脉最大等级系数
        public int MaxTheurgyLevelVal
        {
            // Column 7, the last one read; like columns 1 and 2, it is not checked against
            // TheurgyLevelValue.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxTheurgyLevelVal;
            }
            set {m_MaxTheurgyLevelVal = value;}
        }
    
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The key is the text before the first tab; a row with no tab makes IndexOf return
                // -1 and Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // A row with fewer than eight cells fails here with IndexOutOfRangeException; in
            // delayed mode it fails only on the first non-key getter.
            var columns = dataRow.Split('\t');
            	
                	
                	
                	m_ID = int.Parse(columns[ 0]);
                	
                	
                	
                	
                	m_BaseValue = int.Parse(columns[ 1]); 
                	m_MaxBaseVal = int.Parse(columns[ 2]); 
                	m_MandomWeight = int.Parse(columns[ 3]); 
                	m_SkillExId = int.Parse(columns[ 4]); 
                	m_SkillLevelValue = int.Parse(columns[ 5]); 
                	m_TheurgyLevelValue = int.Parse(columns[ 6]); 
                	m_MaxTheurgyLevelVal = int.Parse(columns[ 7]); 
                	mIsInit = true;
        }
    
        public int GetId()
        {
            return ID;
        }
    
    	
    	private string dataRow = string.Empty;
    	
    	private void Init()
    	{
    	    var columns = dataRow.Split('\t');
    	    	
            	m_BaseValue = int.Parse(columns[1]); 
            	m_MaxBaseVal = int.Parse(columns[2]); 
            	m_MandomWeight = int.Parse(columns[3]); 
            	m_SkillExId = int.Parse(columns[4]); 
            	m_SkillLevelValue = int.Parse(columns[5]); 
            	m_TheurgyLevelValue = int.Parse(columns[6]); 
            	m_MaxTheurgyLevelVal = int.Parse(columns[7]); 
            	mIsInit = true;
            	// The row text is released once parsed; mIsInit keeps Init from running again.
            	dataRow=string.Empty;
    	}
    }
}
