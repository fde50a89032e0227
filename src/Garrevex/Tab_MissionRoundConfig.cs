/*
 * Holds one round-mission configuration row of 27 tab-separated columns: counts and limits, reward
 * and cost settings, expiry settings, text ids and a raw Name string. Load parses them all at
 * once. When DataProvider.IsDelayLoad is set, it stores the row and parses only Id, so the first
 * read of any other property runs Init over the stored text. After either path mIsInit is true and
 * the values live in the fields. The raw row is held only between a delayed Load and the first
 * getter call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Garrevex {
public class Tab_MissionRoundConfig : IDataUnit {
    //行为常量
	private int m_Id;
	/// <summary>
	/// Id can be read straight after a delayed Load, because Load parses it and its getter skips
	/// Init.
	/// </summary>
	public int Id{ 
		get { return m_Id;}
		set { m_Id=value;}
	}
    
    
    //Type
	private int m_Type;
	public int Type{ 
		get { if(!mIsInit){Init();} return m_Type;}
		set { m_Type=value;}
	}
    
    
    //轮数
	private int m_Rounds;
	public int Rounds{ 
		get { if(!mIsInit){Init();} return m_Rounds;}
		set { m_Rounds=value;}
	}
    
    
    //活动次数
	private int m_Sessions;
	public int Sessions{ 
		get { if(!mIsInit){Init();} return m_Sessions;}
		set { m_Sessions=value;}
	}
    
    
    //双倍经验
	private int m_DoubleExp;
	public int DoubleExp{ 
		get { if(!mIsInit){Init();} return m_DoubleExp;}
		set { m_DoubleExp=value;}
	}
    
    
    //任务领取次数限制
	private int m_CooldownType;
	public int CooldownType{ 
		get { if(!mIsInit){Init();} return m_CooldownType;}
		set { m_CooldownType=value;}
	}
    
    
    //任务接取条件
	private int m_ReceiveType;
	public int ReceiveType{ 
		get { if(!mIsInit){Init();} return m_ReceiveType;}
		set { m_ReceiveType=value;}
	}
    
    
    //接取条件ID
	private int m_ReceiveID;
	public int ReceiveID{ 
		get { if(!mIsInit){Init();} return m_ReceiveID;}
		set { m_ReceiveID=value;}
	}
    
    
    //完成回合的提示语
	private int m_Prefix;
	public int Prefix{ 
		get { if(!mIsInit){Init();} return m_Prefix;}
		set { m_Prefix=value;}
	}
    
    
    //任务描述
	private int m_RoundDesc;
	public int RoundDesc{ 
		get { if(!mIsInit){Init();} return m_RoundDesc;}
		set { m_RoundDesc=value;}
	}
    
    
    //任务面板标题
	private int m_RoundTitle;
	public int RoundTitle{ 
		get { if(!mIsInit){Init();} return m_RoundTitle;}
		set { m_RoundTitle=value;}
	}
    
    
    //面板标题
	private int m_RoundTitleInBoard;
	public int RoundTitleInBoard{ 
		get { if(!mIsInit){Init();} return m_RoundTitleInBoard;}
		set { m_RoundTitleInBoard=value;}
	}
    
    
    //奖励物品
	private List<int> m_ShowItemIDList=new List<int>();
	/// <summary>
	/// Once parsed, the list holds three entries, taken from columns 12, 13 and 14 in that order.
	/// </summary>
	public List<int> ShowItemIDList{ 
		get { if(!mIsInit){Init();} return m_ShowItemIDList;}
		set { m_ShowItemIDList=value;}
	}
    
    
    //领取奖励条件
	private int m_GetMissionCostType;
	public int GetMissionCostType{ 
		get { if(!mIsInit){Init();} return m_GetMissionCostType;}
		set { m_GetMissionCostType=value;}
	}
    
    
    //领取奖励条件数量
	private int m_GetMissionCost;
	public int GetMissionCost{ 
		get { if(!mIsInit){Init();} return m_GetMissionCost;}
		set { m_GetMissionCost=value;}
	}
    
    
    //注释 Name
	private string m_Name;
	/// <summary>
	/// Name is kept as the raw cell text. Unlike the numeric columns it never fails to parse, and
	/// an empty cell gives an empty string.
	/// </summary>
	public string Name{ 
		get { if(!mIsInit){Init();} return m_Name;}
		set { m_Name=value;}
	}
    
    
    //任务放弃
	private int m_GiveupDictID;
	public int GiveupDictID{ 
		get { if(!mIsInit){Init();} return m_GiveupDictID;}
		set { m_GiveupDictID=value;}
	}
    
    
    //任务限制时间类型
	private int m_ExpireType;
	public int ExpireType{ 
		get { if(!mIsInit){Init();} return m_ExpireType;}
		set { m_ExpireType=value;}
	}
    
    
    //限制时间
	private int m_ExpireTime;
	public int ExpireTime{ 
		get { if(!mIsInit){Init();} return m_ExpireTime;}
		set { m_ExpireTime=value;}
	}
    
    
    //是否进入下一回合时自动接取
	private bool m_IsAutoContinus;
	/// <summary>
	/// This is true for any casing of "true", and every other value, including "1", is false.
	/// </summary>
	public bool IsAutoContinus{ 
		get { if(!mIsInit){Init();} return m_IsAutoContinus;}
		set { m_IsAutoContinus=value;}
	}
    
    
    //结束回复
	private int m_EndDesc;
	public int EndDesc{ 
		get { if(!mIsInit){Init();} return m_EndDesc;}
		set { m_EndDesc=value;}
	}
    
    
    //脚本表ID
	private int m_ScriptId;
	public int ScriptId{ 
		get { if(!mIsInit){Init();} return m_ScriptId;}
		set { m_ScriptId=value;}
	}
    
    
    //VipNeed
	private int m_VipNeed;
	public int VipNeed{ 
		get { if(!mIsInit){Init();} return m_VipNeed;}
		set { m_VipNeed=value;}
	}
    
    
    //LevelLimit
	private int m_LevelLimit;
	public int LevelLimit{ 
		get { if(!mIsInit){Init();} return m_LevelLimit;}
		set { m_LevelLimit=value;}
	}
    
    
    //LevelDict
	private int m_LevelDict;
	public int LevelDict{ 
		get { if(!mIsInit){Init();} return m_LevelDict;}
		set { m_LevelDict=value;}
	}
    
    

	/// <summary>
	/// Every getter shares this flag, and once it is true the getters return the fields without
	/// touching dataRow again.
	/// </summary>
	private bool mIsInit;
	private string dataRow = string.Empty;
	public void Load(string dataRow)
	{
        
        // The delayed branch returns before mIsInit is set, which is how the getters know to parse
        // later.
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            return;
        }
		// Column positions are fixed. Column 0 is Id, 1 to 11 are scalar ints, 12 to 14 are the
		// show items, 15 and 16 are cost type and amount, and 17 is Name. Columns 18 to 20 are the
		// give-up text and expiry settings, 21 is the auto-continue flag, and 22 to 26 are the
		// remaining ints. A row needs all 27 columns, or an IndexOutOfRangeException is thrown.
		string[] paraArr = dataRow.Split('\t');
        m_Id = int.Parse(paraArr[0]);
		m_Type = int.Parse(paraArr[1]);
		m_Rounds = int.Parse(paraArr[2]);
		m_Sessions = int.Parse(paraArr[3]);
		m_DoubleExp = int.Parse(paraArr[4]);
		m_CooldownType = int.Parse(paraArr[5]);
		m_ReceiveType = int.Parse(paraArr[6]);
		m_ReceiveID = int.Parse(paraArr[7]);
		m_Prefix = int.Parse(paraArr[8]);
		m_RoundDesc = int.Parse(paraArr[9]);
		m_RoundTitle = int.Parse(paraArr[10]);
		m_RoundTitleInBoard = int.Parse(paraArr[11]);
		// These values are appended to the list created with the field, not assigned.
		m_ShowItemIDList.Add(int.Parse(paraArr[12]));
		m_ShowItemIDList.Add(int.Parse(paraArr[13]));
		m_ShowItemIDList.Add(int.Parse(paraArr[14]));
		m_GetMissionCostType = int.Parse(paraArr[15]);
		m_GetMissionCost = int.Parse(paraArr[16]);
		m_Name  = paraArr[17];
		m_GiveupDictID = int.Parse(paraArr[18]);
		m_ExpireType = int.Parse(paraArr[19]);
		m_ExpireTime = int.Parse(paraArr[20]);
		m_IsAutoContinus = (paraArr[21].ToUpper().Equals("TRUE")) ? true : false;
		m_EndDesc = int.Parse(paraArr[22]);
		m_ScriptId = int.Parse(paraArr[23]);
		m_VipNeed = int.Parse(paraArr[24]);
		m_LevelLimit = int.Parse(paraArr[25]);
		m_LevelDict = int.Parse(paraArr[26]);
        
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
        // Init mirrors the full Load path from column 1 on. The two must keep the same column
        // order, or a table read with delayed loading on would give different values than with it
        // off.
        string[] paraArr = dataRow.Split('\t');

		m_Type = int.Parse(paraArr[1]);
		m_Rounds = int.Parse(paraArr[2]);
		m_Sessions = int.Parse(paraArr[3]);
		m_DoubleExp = int.Parse(paraArr[4]);
		m_CooldownType = int.Parse(paraArr[5]);
		m_ReceiveType = int.Parse(paraArr[6]);
		m_ReceiveID = int.Parse(paraArr[7]);
		m_Prefix = int.Parse(paraArr[8]);
		m_RoundDesc = int.Parse(paraArr[9]);
		m_RoundTitle = int.Parse(paraArr[10]);
		m_RoundTitleInBoard = int.Parse(paraArr[11]);
		m_ShowItemIDList.Add(int.Parse(paraArr[12]));
		m_ShowItemIDList.Add(int.Parse(paraArr[13]));
		m_ShowItemIDList.Add(int.Parse(paraArr[14]));
		m_GetMissionCostType = int.Parse(paraArr[15]);
		m_GetMissionCost = int.Parse(paraArr[16]);
		m_Name  = paraArr[17];
		m_GiveupDictID = int.Parse(paraArr[18]);
		m_ExpireType = int.Parse(paraArr[19]);
		m_ExpireTime = int.Parse(paraArr[20]);
		m_IsAutoContinus = (paraArr[21].ToUpper().Equals("TRUE")) ? true : false;
		m_EndDesc = int.Parse(paraArr[22]);
		m_ScriptId = int.Parse(paraArr[23]);
		m_VipNeed = int.Parse(paraArr[24]);
		m_LevelLimit = int.Parse(paraArr[25]);
		m_LevelDict = int.Parse(paraArr[26]);
        

        mIsInit = true;

        // Clearing the row after parsing means the text is not held for the object's lifetime.
        dataRow = string.Empty;

    }
    
}

/// <summary>
/// 以数组形式返回的数据
/// </summary>
public class Tab_MissionRoundConfigProvider : DataInstance<Tab_MissionRoundConfig>
{
}

}
