/*
 * Holds one round-bonus row. Exp and bound-money rates are stored as long, and boss item and item
 * counts as int, each in a two-entry list, plus one scalar rate. Parsing follows the shared
 * scheme: everything at once in Load, or deferred to Init on the first field read when
 * DataProvider.IsDelayLoad is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Garrevex {
public class Tab_MissionRoundBonus : IDataUnit {
    //行为常量
	private int m_Id;
	public int Id{ 
		get { return m_Id;}
		set { m_Id=value;}
	}
    
    
    //经验奖励系数
	private List<long> m_ExpRateList=new List<long>();
	public List<long> ExpRateList{ 
		get { if(!mIsInit){Init();} return m_ExpRateList;}
		set { m_ExpRateList=value;}
	}
    
    
    //货币奖励系数
	private List<long> m_BindMoneyRateList=new List<long>();
	public List<long> BindMoneyRateList{ 
		get { if(!mIsInit){Init();} return m_BindMoneyRateList;}
		set { m_BindMoneyRateList=value;}
	}
    
    
    //BOSS令牌基础奖励
	private List<int> m_BossItemCountList=new List<int>();
	public List<int> BossItemCountList{ 
		get { if(!mIsInit){Init();} return m_BossItemCountList;}
		set { m_BossItemCountList=value;}
	}
    
    
    //百纳券物品基础奖励
	private List<int> m_ItemCountList=new List<int>();
	public List<int> ItemCountList{ 
		get { if(!mIsInit){Init();} return m_ItemCountList;}
		set { m_ItemCountList=value;}
	}
    
    
    //元神经验比例
	private long m_YuanShenExpRate;
	public long YuanShenExpRate{ 
		get { if(!mIsInit){Init();} return m_YuanShenExpRate;}
		set { m_YuanShenExpRate=value;}
	}
    
    

	private bool mIsInit;
	private string dataRow = string.Empty;
	public void Load(string dataRow)
	{
        
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            return;
        }
		string[] paraArr = dataRow.Split('\t');
        m_Id = int.Parse(paraArr[0]);
		// Columns 1 to 8 form two groups of four, in the order exp rate, money rate, boss item
		// count, item count. The first group fills index 0 of each list and the second fills index
		// 1, so column 6 becomes BindMoneyRateList[1].
		m_ExpRateList.Add(long.Parse(paraArr[1]));
		m_BindMoneyRateList.Add(long.Parse(paraArr[2]));
		// The rate columns use long.Parse and accept values beyond the int range. The count
		// columns go through int.Parse and throw OverflowException above 2147483647.
		m_BossItemCountList.Add(int.Parse(paraArr[3]));
		m_ItemCountList.Add(int.Parse(paraArr[4]));
		m_ExpRateList.Add(long.Parse(paraArr[5]));
		m_BindMoneyRateList.Add(long.Parse(paraArr[6]));
		m_BossItemCountList.Add(int.Parse(paraArr[7]));
		m_ItemCountList.Add(int.Parse(paraArr[8]));
		// Column 9 is a single value and is not part of either group.
		m_YuanShenExpRate = long.Parse(paraArr[9]);
        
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

		// The first getter call in delayed mode parses the same eight grouped columns into the
		// same list positions as the full path in Load.
		m_ExpRateList.Add(long.Parse(paraArr[1]));
		m_BindMoneyRateList.Add(long.Parse(paraArr[2]));
		m_BossItemCountList.Add(int.Parse(paraArr[3]));
		m_ItemCountList.Add(int.Parse(paraArr[4]));
		m_ExpRateList.Add(long.Parse(paraArr[5]));
		m_BindMoneyRateList.Add(long.Parse(paraArr[6]));
		m_BossItemCountList.Add(int.Parse(paraArr[7]));
		m_ItemCountList.Add(int.Parse(paraArr[8]));
		m_YuanShenExpRate = long.Parse(paraArr[9]);
        

        mIsInit = true;

        dataRow = string.Empty;

    }
    
}

/// <summary>
/// 以数组形式返回的数据
/// </summary>
public class Tab_MissionRoundBonusProvider : DataInstance<Tab_MissionRoundBonus>
{
}

}
