/*
 * Holds one mission loot row as typed fields. Load either parses every tab-separated column at
 * once or, when DataProvider.IsDelayLoad is set, keeps the raw row and parses only the leading Id.
 * In the delayed case, each field getter except Id calls Init on its first read. Init parses the
 * stored row and sets mIsInit, so later reads return the cached fields. Load must run before any
 * field is read.
 */
using System;
using UnityEngine;
namespace Garrevex {
public class Tab_MissionLootItem : IDataUnit {
    //行为常量
	private int m_Id;
	/// <summary>
	/// Id never triggers Init, so a delayed row can be keyed by Id without parsing its other
	/// columns.
	/// </summary>
	public int Id{ 
		get { return m_Id;}
		set { m_Id=value;}
	}
    
    
    //物品ID
	private int m_ItemDataID;
	public int ItemDataID{ 
		get { if(!mIsInit){Init();} return m_ItemDataID;}
		set { m_ItemDataID=value;}
	}
    
    
    //禁入场景id
	private int m_ItemCount;
	public int ItemCount{ 
		get { if(!mIsInit){Init();} return m_ItemCount;}
		set { m_ItemCount=value;}
	}
    
    
    //NPCID
	private int m_NpcDateID;
	public int NpcDateID{ 
		get { if(!mIsInit){Init();} return m_NpcDateID;}
		set { m_NpcDateID=value;}
	}
    
    
    //掉落率
	private int m_ItemDropRate;
	public int ItemDropRate{ 
		get { if(!mIsInit){Init();} return m_ItemDropRate;}
		set { m_ItemDropRate=value;}
	}
    
    
    //是否开启删除任务物品
	private bool m_IsDelMissionItem;
	public bool IsDelMissionItem{ 
		get { if(!mIsInit){Init();} return m_IsDelMissionItem;}
		set { m_IsDelMissionItem=value;}
	}
    
    
    //TYPE
	private int m_TYPE;
	public int TYPE{ 
		get { if(!mIsInit){Init();} return m_TYPE;}
		set { m_TYPE=value;}
	}
    
    
    //ClassID
	private int m_ClassID;
	public int ClassID{ 
		get { if(!mIsInit){Init();} return m_ClassID;}
		set { m_ClassID=value;}
	}
    
    
    //SubClassID
	private int m_SubClassID;
	public int SubClassID{ 
		get { if(!mIsInit){Init();} return m_SubClassID;}
		set { m_SubClassID=value;}
	}
    
    
    //ClassID是否需要查询
	private bool m_IsSearchClass;
	public bool IsSearchClass{ 
		get { if(!mIsInit){Init();} return m_IsSearchClass;}
		set { m_IsSearchClass=value;}
	}
    
    

	/// <summary>
	/// This is false after a delayed Load until the first field read runs Init, and true as soon as
	/// a full Load finishes.
	/// </summary>
	private bool mIsInit;
	private string dataRow = string.Empty;
	public void Load(string dataRow)
	{
        
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // Only the text before the first tab is parsed, so for the row "5\t1001\t2..." Id
            // becomes 5. A row with no tab makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            return;
        }
		// Columns are fixed by position, 0 to 9. A shorter row throws IndexOutOfRangeException,
		// and any extra columns are ignored. int.Parse throws on empty or non-numeric text.
		string[] paraArr = dataRow.Split('\t');
        m_Id = int.Parse(paraArr[0]);
		m_ItemDataID = int.Parse(paraArr[1]);
		m_ItemCount = int.Parse(paraArr[2]);
		m_NpcDateID = int.Parse(paraArr[3]);
		m_ItemDropRate = int.Parse(paraArr[4]);
		// The match ignores case, so "true" or "True" give true. Any other text, including "1" or
		// an empty cell, gives false.
		m_IsDelMissionItem = (paraArr[5].ToUpper().Equals("TRUE")) ? true : false;
		m_TYPE = int.Parse(paraArr[6]);
		m_ClassID = int.Parse(paraArr[7]);
		m_SubClassID = int.Parse(paraArr[8]);
		m_IsSearchClass = (paraArr[9].ToUpper().Equals("TRUE")) ? true : false;
        
        mIsInit = true;
	}

    public int GetId()
    {
        return this.Id;
    }

    /// <summary>
    /// 初始化所有资源（当延迟加载时候调用）
    /// </summary>
    private void Init()
    {
        string[] paraArr = dataRow.Split('\t');

		m_ItemDataID = int.Parse(paraArr[1]);
		m_ItemCount = int.Parse(paraArr[2]);
		m_NpcDateID = int.Parse(paraArr[3]);
		m_ItemDropRate = int.Parse(paraArr[4]);
		m_IsDelMissionItem = (paraArr[5].ToUpper().Equals("TRUE")) ? true : false;
		m_TYPE = int.Parse(paraArr[6]);
		m_ClassID = int.Parse(paraArr[7]);
		m_SubClassID = int.Parse(paraArr[8]);
		m_IsSearchClass = (paraArr[9].ToUpper().Equals("TRUE")) ? true : false;
        

        mIsInit = true;

        // The raw row is dropped once it has been parsed, since mIsInit now keeps Init from
        // running again.
        dataRow = string.Empty;

    }
    
}

/// <summary>
/// 以数组形式返回的数据
/// </summary>
public class Tab_MissionLootItemProvider : DataInstance<Tab_MissionLootItem>
{
}

}
