/*
 * Holds one reward row keyed by Id, parsed from nine tab-separated columns either at once or
 * lazily through Init, as in the other table rows. Money, exp and a second exp value are stored as
 * long, and item and shop counts as int, along with a player level.
 */
using System;
using UnityEngine;
namespace Garrevex {
public class Tab_MissionRoundLevel : IDataUnit {
    //行为常量
	private int m_Id;
	public int Id{ 
		get { return m_Id;}
		set { m_Id=value;}
	}
    
    
    //{亲之铜板}{Need_Result}点
	private long m_BindMoney;
	public long BindMoney{ 
		get { if(!mIsInit){Init();} return m_BindMoney;}
		set { m_BindMoney=value;}
	}
    
    
    //获得{Need_Receive_Plyr}{经验}{Need_Result}点
	private long m_Exp;
	public long Exp{ 
		get { if(!mIsInit){Init();} return m_Exp;}
		set { m_Exp=value;}
	}
    
    
    //获得追缉令{奖励道具名称}{Need_Result}{Item_Postfix Need_Result}
	private int m_BossItemCount;
	public int BossItemCount{ 
		get { if(!mIsInit){Init();} return m_BossItemCount;}
		set { m_BossItemCount=value;}
	}
    
    
    //IconId
	private int m_ItemId;
	public int ItemId{ 
		get { if(!mIsInit){Init();} return m_ItemId;}
		set { m_ItemId=value;}
	}
    
    
    //{道具名}{Need_Result}个
	private int m_ItemCount;
	public int ItemCount{ 
		get { if(!mIsInit){Init();} return m_ItemCount;}
		set { m_ItemCount=value;}
	}
    
    
    //商会经验{Need_Result}点
	private int m_ShiliShopCount;
	public int ShiliShopCount{ 
		get { if(!mIsInit){Init();} return m_ShiliShopCount;}
		set { m_ShiliShopCount=value;}
	}
    
    
    //{元神经验}{Need_Result}点
	private long m_YuanShenExp;
	public long YuanShenExp{ 
		get { if(!mIsInit){Init();} return m_YuanShenExp;}
		set { m_YuanShenExp=value;}
	}
    
    
    //副本任务等级
	private int m_PlayerLv;
	public int PlayerLv{ 
		get { if(!mIsInit){Init();} return m_PlayerLv;}
		set { m_PlayerLv=value;}
	}
    
    

	private bool mIsInit;
	private string dataRow = string.Empty;
	public void Load(string dataRow)
	{
        
        // With delayed loading, a row such as "40\t..." only yields Id 40 now. Everything from
        // column 1 on is parsed by Init on the first getter call.
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            return;
        }
		string[] paraArr = dataRow.Split('\t');
        m_Id = int.Parse(paraArr[0]);
		// Columns 1, 2 and 7 use long.Parse, so they can hold values above the int maximum of
		// 2147483647. The other columns throw OverflowException past that value.
		m_BindMoney = long.Parse(paraArr[1]);
		m_Exp = long.Parse(paraArr[2]);
		m_BossItemCount = int.Parse(paraArr[3]);
		m_ItemId = int.Parse(paraArr[4]);
		m_ItemCount = int.Parse(paraArr[5]);
		m_ShiliShopCount = int.Parse(paraArr[6]);
		m_YuanShenExp = long.Parse(paraArr[7]);
		// Column 8 is the last one read, and any further columns in the row are ignored.
		m_PlayerLv = int.Parse(paraArr[8]);
        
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

		// In delayed mode, parsing can throw here on the first property read rather than during
		// Load, so a bad cell surfaces when the data is first used.
		m_BindMoney = long.Parse(paraArr[1]);
		m_Exp = long.Parse(paraArr[2]);
		m_BossItemCount = int.Parse(paraArr[3]);
		m_ItemId = int.Parse(paraArr[4]);
		m_ItemCount = int.Parse(paraArr[5]);
		m_ShiliShopCount = int.Parse(paraArr[6]);
		m_YuanShenExp = long.Parse(paraArr[7]);
		m_PlayerLv = int.Parse(paraArr[8]);
        

        mIsInit = true;

        dataRow = string.Empty;

    }
    
}

/// <summary>
/// 以数组形式返回的数据
/// </summary>
public class Tab_MissionRoundLevelProvider : DataInstance<Tab_MissionRoundLevel>
{
}

}
