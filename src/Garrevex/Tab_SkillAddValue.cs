/*
 * Holds one row of a tab-separated table of thirty integer columns: the key in column 0, then
 * mostly id and value pairs in columns 1 to 29. Load parses all of them at once unless
 * DataProvider.IsDelayLoad is true. In that case it keeps the raw row and parses only the key, and
 * the first read of any other property runs Init, which parses columns 1 to 29 in the same order
 * and discards the row. Load and Init must list the same column indexes, because either path can
 * be the one that fills the fields.
 */
using UnityEngine;

namespace Garrevex
{
    //技能加成
    //加成表
    //编制代码，请勿修改，修改无效
    public class Tab_SkillAddValue: IDataUnit
    {
        
    	private int m_ID;
    	
    	private int m_TianFuId; 
    	private int m_TianFuLevelValue; 
    	private int m_BloodId; 
    	private int m_BloodLevelValue; 
    	private int m_ZhuanJingId; 
    	private int m_ZhuanJingLevelValue; 
    	private int m_RuneId; 
    	private int m_RuneLevelValue; 
    	private int m_RuneJieValue; 
    	private int m_LingGangId; 
    	private int m_LingGangLevelValue; 
    	private int m_HunJiangJiBanId; 
    	private int m_HunJiangJiBanValue; 
    	private int m_DestinySkillID; 
    	private int m_DestinyValue; 
    	private int m_SevenStartSkillID; 
    	private int m_SevenStartValue; 
    	private int m_WarPetSkillTabId; 
    	private int m_WarPetValue; 
    	private int m_ShenShiId; 
    	private int m_ShenShiValue; 
    	private int m_ShenShiSystemId; 
    	private int m_YuanShenLevelAddValue;
    	private int m_ShenShiSystemValue; 
    	private int m_XuanJiTianFuId; 
    	private int m_XuanJiTianFuValue; 
    	private int m_CampId; 
    	private int m_CampValue; 
    	private int m_FengHaoValue; 
    	/// <summary>
    	/// Guards every getter except ID; it stays false after a delayed Load until Init has run.
    	/// </summary>
    	private bool mIsInit;
    	
    	public  int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
    	
    	//真理之瞳技能组Id
        public int TianFuId
        {
            // Reads column 1, the first after the key; its value partner TianFuLevelValue is
            // column 2.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_TianFuId;
            }
            // Setters do not set mIsInit, so after a delayed Load a value written before any
            // getter has run is replaced when Init parses the row.
            set {m_TianFuId = value;}
        }
    	//每级加的技能值
        public int TianFuLevelValue
        {
            // Column 2; if this is the first getter called on a delayed row, it still parses the
            // whole row, not just this column.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_TianFuLevelValue;
            }
            set {m_TianFuLevelValue = value;}
        }
    	//血脉技能id
        public int BloodId
        {
            // Column 3, paired with BloodLevelValue in column 4.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_BloodId;
            }
            set {m_BloodId = value;}
        }
    	//血脉技能值
        public int BloodLevelValue
        {
            // Column 4; like every value here it comes from int.Parse, so a blank cell throws
            // FormatException rather than giving 0.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_BloodLevelValue;
            }
            set {m_BloodLevelValue = value;}
        }
    	//专精技能加成id
        public int ZhuanJingId
        {
            // Column 5, paired with ZhuanJingLevelValue in column 6.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ZhuanJingId;
            }
            set {m_ZhuanJingId = value;}
        }
    	//专精技能加成值
        public int ZhuanJingLevelValue
        {
            // Column 6, the last of the three leading id and value pairs before the rune group.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ZhuanJingLevelValue;
            }
            set {m_ZhuanJingLevelValue = value;}
        }
    	//图鉴符文技能Id
        public int RuneId
        {
            // Column 7; unlike the other ids, RuneId is followed by two value columns, 8 and 9.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RuneId;
            }
            set {m_RuneId = value;}
        }
    	//符文等级值
        public int RuneLevelValue
        {
            // Column 8, the first of RuneId's two values.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RuneLevelValue;
            }
            set {m_RuneLevelValue = value;}
        }
    	//符文阶级值
        public int RuneJieValue
        {
            // Column 9, the second of RuneId's two values; after it the id and value pairs resume
            // at column 10.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RuneJieValue;
            }
            set {m_RuneJieValue = value;}
        }
    	//令纲Id
        public int LingGangId
        {
            // Column 10, paired with LingGangLevelValue in column 11.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_LingGangId;
            }
            set {m_LingGangId = value;}
        }
    	//令纲通灵技能等级值
        public int LingGangLevelValue
        {
            // Column 11.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_LingGangLevelValue;
            }
            set {m_LingGangLevelValue = value;}
        }
    	//魂匠羁绊id
        public int HunJiangJiBanId
        {
            // Column 12, paired with HunJiangJiBanValue in column 13.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_HunJiangJiBanId;
            }
            set {m_HunJiangJiBanId = value;}
        }
    	//魂匠羁绊数值
        public int HunJiangJiBanValue
        {
            // Column 13.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_HunJiangJiBanValue;
            }
            set {m_HunJiangJiBanValue = value;}
        }
    	//宿命技能id
        public int DestinySkillID
        {
            // Column 14, paired with DestinyValue in column 15.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DestinySkillID;
            }
            set {m_DestinySkillID = value;}
        }
    	//宿命技能值
        public int DestinyValue
        {
            // Column 15.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DestinyValue;
            }
            set {m_DestinyValue = value;}
        }
    	//spcore技能id
        public int SevenStartSkillID
        {
            // Column 16, paired with SevenStartValue in column 17.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SevenStartSkillID;
            }
            set {m_SevenStartSkillID = value;}
        }
    	//spcore技能值
        public int SevenStartValue
        {
            // Column 17.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SevenStartValue;
            }
            set {m_SevenStartValue = value;}
        }
    	//warpet技能id
        public int WarPetSkillTabId
        {
            // Column 18, paired with WarPetValue in column 19.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_WarPetSkillTabId;
            }
            set {m_WarPetSkillTabId = value;}
        }
    	//warpet技能值
        public int WarPetValue
        {
            // Column 19.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_WarPetValue;
            }
            set {m_WarPetValue = value;}
        }
    	//御令神使增加技能加成id
        public int ShenShiId
        {
            // Column 20, paired with ShenShiValue in column 21.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ShenShiId;
            }
            set {m_ShenShiId = value;}
        }
    	//御令神使增加技能加成
        public int ShenShiValue
        {
            // Column 21.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ShenShiValue;
            }
            set {m_ShenShiValue = value;}
        }
    	//御令神使玩法增加技能加成id
        public int ShenShiSystemId
        {
            // Column 22; its value ShenShiSystemValue is not the next column but column 24.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ShenShiSystemId;
            }
            set {m_ShenShiSystemId = value;}
        }
    	//原神等级增加技能加成
        public int YuanShenLevelAddValue
        {
            // Column 23, parsed between ShenShiSystemId and ShenShiSystemValue, so inserting or
            // moving a column near here shifts the indexes in both Load and Init.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_YuanShenLevelAddValue;
            }
            set {m_YuanShenLevelAddValue = value;}
        }
    	//御令神使玩法增加技能加成
        public int ShenShiSystemValue
        {
            // Column 24, two columns after its id because YuanShenLevelAddValue sits in between.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ShenShiSystemValue;
            }
            set {m_ShenShiSystemValue = value;}
        }
    	//玄机天赋技能id
        public int XuanJiTianFuId
        {
            // Column 25, paired with XuanJiTianFuValue in column 26.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_XuanJiTianFuId;
            }
            set {m_XuanJiTianFuId = value;}
        }
    	//玄机天赋技能值
        public int XuanJiTianFuValue
        {
            // Column 26.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_XuanJiTianFuValue;
            }
            set {m_XuanJiTianFuValue = value;}
        }
    	//势力技能id
        public int CampId
        {
            // Column 27, paired with CampValue in column 28.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_CampId;
            }
            set {m_CampId = value;}
        }
    	//势力技能值
        public int CampValue
        {
            // Column 28.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_CampValue;
            }
            set {m_CampValue = value;}
        }
    	//势力称号技能值
        public int FengHaoValue
        {
            // Column 29, the last one read; it has no id column of its own, so a row needs at
            // least thirty tab-separated cells.
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_FengHaoValue;
            }
            set {m_FengHaoValue = value;}
        }
    
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The key is the text before the first tab, the same cell as columns[0]; a row
                // with no tab makes IndexOf return -1 and Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Eager path: the row is split once and every field is filled, so later getters never
            // call Init. A row with fewer than thirty cells throws IndexOutOfRangeException here,
            // whereas in delayed mode the same row fails only on the first non-key getter.
            var columns = dataRow.Split('\t');
            	
                	
                	
                	m_ID = int.Parse(columns[ 0]);
                	
                	
                	
                	
                	m_TianFuId = int.Parse(columns[ 1]); 
                	m_TianFuLevelValue = int.Parse(columns[ 2]); 
                	m_BloodId = int.Parse(columns[ 3]); 
                	m_BloodLevelValue = int.Parse(columns[ 4]); 
                	m_ZhuanJingId = int.Parse(columns[ 5]); 
                	m_ZhuanJingLevelValue = int.Parse(columns[ 6]); 
                	m_RuneId = int.Parse(columns[ 7]); 
                	m_RuneLevelValue = int.Parse(columns[ 8]); 
                	m_RuneJieValue = int.Parse(columns[ 9]); 
                	m_LingGangId = int.Parse(columns[ 10]); 
                	m_LingGangLevelValue = int.Parse(columns[ 11]); 
                	m_HunJiangJiBanId = int.Parse(columns[ 12]); 
                	m_HunJiangJiBanValue = int.Parse(columns[ 13]); 
                	m_DestinySkillID = int.Parse(columns[ 14]); 
                	m_DestinyValue = int.Parse(columns[ 15]); 
                	m_SevenStartSkillID = int.Parse(columns[ 16]); 
                	m_SevenStartValue = int.Parse(columns[ 17]); 
                	m_WarPetSkillTabId = int.Parse(columns[ 18]); 
                	m_WarPetValue = int.Parse(columns[ 19]); 
                	m_ShenShiId = int.Parse(columns[ 20]); 
                	m_ShenShiValue = int.Parse(columns[ 21]); 
                	m_ShenShiSystemId = int.Parse(columns[ 22]); 
                	m_YuanShenLevelAddValue = int.Parse(columns[ 23]); 
                	m_ShenShiSystemValue = int.Parse(columns[ 24]); 
                	m_XuanJiTianFuId = int.Parse(columns[ 25]); 
                	m_XuanJiTianFuValue = int.Parse(columns[ 26]); 
                	m_CampId = int.Parse(columns[ 27]); 
                	m_CampValue = int.Parse(columns[ 28]); 
                	m_FengHaoValue = int.Parse(columns[ 29]); 
                	mIsInit = true;
        }
    
        /// <summary>
        /// Returns the key without calling Init, so collecting keys never forces a delayed row to
        /// be parsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
    
    	
    	/// <summary>
    	/// Holds the raw row only between a delayed Load and Init.
    	/// </summary>
    	private string dataRow = string.Empty;
    	
    	private void Init()
    	{
    	    // Splits the row saved by a delayed Load; columns[0] is not read again because Load
    	    // already set the key.
    	    var columns = dataRow.Split('\t');
    	    	
            	m_TianFuId = int.Parse(columns[1]); 
            	m_TianFuLevelValue = int.Parse(columns[2]); 
            	m_BloodId = int.Parse(columns[3]); 
            	m_BloodLevelValue = int.Parse(columns[4]); 
            	m_ZhuanJingId = int.Parse(columns[5]); 
            	m_ZhuanJingLevelValue = int.Parse(columns[6]); 
            	m_RuneId = int.Parse(columns[7]); 
            	m_RuneLevelValue = int.Parse(columns[8]); 
            	m_RuneJieValue = int.Parse(columns[9]); 
            	m_LingGangId = int.Parse(columns[10]); 
            	m_LingGangLevelValue = int.Parse(columns[11]); 
            	m_HunJiangJiBanId = int.Parse(columns[12]); 
            	m_HunJiangJiBanValue = int.Parse(columns[13]); 
            	m_DestinySkillID = int.Parse(columns[14]); 
            	m_DestinyValue = int.Parse(columns[15]); 
            	m_SevenStartSkillID = int.Parse(columns[16]); 
            	m_SevenStartValue = int.Parse(columns[17]); 
            	m_WarPetSkillTabId = int.Parse(columns[18]); 
            	m_WarPetValue = int.Parse(columns[19]); 
            	m_ShenShiId = int.Parse(columns[20]); 
            	m_ShenShiValue = int.Parse(columns[21]); 
            	m_ShenShiSystemId = int.Parse(columns[22]); 
            	m_YuanShenLevelAddValue = int.Parse(columns[23]); 
            	m_ShenShiSystemValue = int.Parse(columns[24]); 
            	m_XuanJiTianFuId = int.Parse(columns[25]); 
            	m_XuanJiTianFuValue = int.Parse(columns[26]); 
            	m_CampId = int.Parse(columns[27]); 
            	m_CampValue = int.Parse(columns[28]); 
            	m_FengHaoValue = int.Parse(columns[29]); 
            	mIsInit = true;
            	// The row text is released here; mIsInit, set just above, keeps Init from running
            	// on the emptied string.
            	dataRow=string.Empty;
    	}
    }
}
