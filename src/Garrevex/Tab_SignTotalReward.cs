/*
 * Holds one row of a tab-separated table: an integer key plus item type, item id, item count and
 * sort index, taken from columns 0 to 4. Load either parses every column at once or, when
 * DataProvider.IsDelayLoad is true, stores the raw row and parses only the key. In that second
 * case the first read of any other property calls Init, which parses columns 1 to 4 and drops the
 * stored row.
 */
using UnityEngine;

namespace Garrevex
{
    //签到累计奖励表
    //Id值为使用签到表统计的值,根据不同的签到类型对应的查询字段决定
    //编制代码，请勿修改，修改无效
    public class Tab_SignTotalReward: IDataUnit
    {
        
    	private int m_ID;
    	
    	private int m_ItemType; 
    	private int m_ItemID; 
    	private int m_ItemNum; 
    	private int m_Index; 
    	/// <summary>
    	/// False only between a delayed Load and the first non-key getter; eager Load and Init both
    	/// set it, so Init runs at most once.
    	/// </summary>
    	private bool mIsInit;
    	
    	public  int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
    	
    	//领取道具类型（1物品 2道具 3武器 4肉鸽血脉 5铭文）
        public int ItemType
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemType;
            }
            // Setters leave mIsInit alone, so after a delayed Load a value written before any
            // getter has run is overwritten when the first getter calls Init.
            set {m_ItemType = value;}
        }
    	//领取的道具ID
        public int ItemID
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemID;
            }
            set {m_ItemID = value;}
        }
    	//领取数量
        public int ItemNum
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemNum;
            }
            set {m_ItemNum = value;}
        }
    	//排序索引
        public int Index
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Index;
            }
            set {m_Index = value;}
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
            // For the cells 5, 1, 1001, 3 and 2 separated by tabs, ID is 5, ItemType 1, ItemID
            // 1001, ItemNum 3 and Index 2; fewer than five cells throws IndexOutOfRangeException,
            // and a blank or non-numeric cell makes int.Parse throw.
            var columns = dataRow.Split('\t');
            	
                	
                	
                	m_ID = int.Parse(columns[ 0]);
                	
                	
                	
                	
                	m_ItemType = int.Parse(columns[ 1]); 
                	m_ItemID = int.Parse(columns[ 2]); 
                	m_ItemNum = int.Parse(columns[ 3]); 
                	m_Index = int.Parse(columns[ 4]); 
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
    	    	
            	m_ItemType = int.Parse(columns[1]); 
            	m_ItemID = int.Parse(columns[2]); 
            	m_ItemNum = int.Parse(columns[3]); 
            	m_Index = int.Parse(columns[4]); 
            	mIsInit = true;
            	// The raw row is dropped once its values are in the fields, and mIsInit keeps Init
            	// from running again on the emptied string.
            	dataRow=string.Empty;
    	}
    }
}
