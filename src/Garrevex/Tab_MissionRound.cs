/*
 * Holds one mission-pool row: level and advancement bounds plus twenty mission ids paired with
 * twenty weights. Load parses the tab-separated row at once, or, under DataProvider.IsDelayLoad,
 * keeps the row and parses only Id. In that case Init fills the other fields on the first getter
 * call. Index k of MissionList and index k of WeightList come from neighbouring columns, so the
 * two lists are read together by position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Garrevex {
public class Tab_MissionRound : IDataUnit {
    //行为常量
	private int m_Id;
	public int Id{ 
		get { return m_Id;}
		set { m_Id=value;}
	}
    
    
    //等级下限
	private int m_LevelMin;
	public int LevelMin{ 
		get { if(!mIsInit){Init();} return m_LevelMin;}
		set { m_LevelMin=value;}
	}
    
    
    //等级上限
	private int m_LevelMax;
	public int LevelMax{ 
		get { if(!mIsInit){Init();} return m_LevelMax;}
		set { m_LevelMax=value;}
	}
    
    
    //进阶下限
	private int m_AdvancedMin;
	public int AdvancedMin{ 
		get { if(!mIsInit){Init();} return m_AdvancedMin;}
		set { m_AdvancedMin=value;}
	}
    
    
    //进阶上限
	private int m_AdvancedMax;
	public int AdvancedMax{ 
		get { if(!mIsInit){Init();} return m_AdvancedMax;}
		set { m_AdvancedMax=value;}
	}
    
    
    //概率池id（万分率）
	private List<int> m_MissionList=new List<int>();
	/// <summary>
	/// The list is filled only by appending, so a populated row has exactly twenty entries, in
	/// column order.
	/// </summary>
	public List<int> MissionList{ 
		get { if(!mIsInit){Init();} return m_MissionList;}
		set { m_MissionList=value;}
	}
    
    
    //概率池权重
	private List<int> m_WeightList=new List<int>();
	public List<int> WeightList{ 
		get { if(!mIsInit){Init();} return m_WeightList;}
		set { m_WeightList=value;}
	}
    
    

	private bool mIsInit;
	private string dataRow = string.Empty;
	/// <summary>
	/// Load reads 45 columns, 0 to 44. A shorter row throws IndexOutOfRangeException partway
	/// through, after some fields and list entries have already been set.
	/// </summary>
	public void Load(string dataRow)
	{
        
        // In delayed mode mIsInit stays false, which is what makes every getter except Id call
        // Init.
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            return;
        }
		string[] paraArr = dataRow.Split('\t');
        m_Id = int.Parse(paraArr[0]);
		// The bounds are stored as read, and no ordering check between min and max is made here.
		m_LevelMin = int.Parse(paraArr[1]);
		m_LevelMax = int.Parse(paraArr[2]);
		m_AdvancedMin = int.Parse(paraArr[3]);
		m_AdvancedMax = int.Parse(paraArr[4]);
		// Columns 5 to 44 alternate mission id and weight, so pair k uses columns 5+2k and 6+2k.
		// Pair 0 is columns 5 and 6, pair 3 is columns 11 and 12, and pair 19 is columns 43 and
		// 44.
		m_MissionList.Add(int.Parse(paraArr[5]));
		m_WeightList.Add(int.Parse(paraArr[6]));
		m_MissionList.Add(int.Parse(paraArr[7]));
		m_WeightList.Add(int.Parse(paraArr[8]));
		m_MissionList.Add(int.Parse(paraArr[9]));
		m_WeightList.Add(int.Parse(paraArr[10]));
		m_MissionList.Add(int.Parse(paraArr[11]));
		m_WeightList.Add(int.Parse(paraArr[12]));
		m_MissionList.Add(int.Parse(paraArr[13]));
		m_WeightList.Add(int.Parse(paraArr[14]));
		m_MissionList.Add(int.Parse(paraArr[15]));
		m_WeightList.Add(int.Parse(paraArr[16]));
		m_MissionList.Add(int.Parse(paraArr[17]));
		m_WeightList.Add(int.Parse(paraArr[18]));
		m_MissionList.Add(int.Parse(paraArr[19]));
		m_WeightList.Add(int.Parse(paraArr[20]));
		m_MissionList.Add(int.Parse(paraArr[21]));
		m_WeightList.Add(int.Parse(paraArr[22]));
		m_MissionList.Add(int.Parse(paraArr[23]));
		m_WeightList.Add(int.Parse(paraArr[24]));
		m_MissionList.Add(int.Parse(paraArr[25]));
		m_WeightList.Add(int.Parse(paraArr[26]));
		m_MissionList.Add(int.Parse(paraArr[27]));
		m_WeightList.Add(int.Parse(paraArr[28]));
		m_MissionList.Add(int.Parse(paraArr[29]));
		m_WeightList.Add(int.Parse(paraArr[30]));
		m_MissionList.Add(int.Parse(paraArr[31]));
		m_WeightList.Add(int.Parse(paraArr[32]));
		m_MissionList.Add(int.Parse(paraArr[33]));
		m_WeightList.Add(int.Parse(paraArr[34]));
		m_MissionList.Add(int.Parse(paraArr[35]));
		m_WeightList.Add(int.Parse(paraArr[36]));
		m_MissionList.Add(int.Parse(paraArr[37]));
		m_WeightList.Add(int.Parse(paraArr[38]));
		m_MissionList.Add(int.Parse(paraArr[39]));
		m_WeightList.Add(int.Parse(paraArr[40]));
		m_MissionList.Add(int.Parse(paraArr[41]));
		m_WeightList.Add(int.Parse(paraArr[42]));
		m_MissionList.Add(int.Parse(paraArr[43]));
		m_WeightList.Add(int.Parse(paraArr[44]));
        
        mIsInit = true;
	}

    /// <summary>
    /// GetId returns the same Id as the property, which Load parses in either mode.
    /// </summary>
    public int GetId()
    {
        return this.Id;
    }

    /// <summary>
    /// 初始化所有资源（当延迟加载时候调用）
    /// </summary>
    private void Init()
    {
        // This uses the same column layout as the full path in Load, except column 0, which Load
        // has already parsed into Id.
        string[] paraArr = dataRow.Split('\t');

		m_LevelMin = int.Parse(paraArr[1]);
		m_LevelMax = int.Parse(paraArr[2]);
		m_AdvancedMin = int.Parse(paraArr[3]);
		m_AdvancedMax = int.Parse(paraArr[4]);
		// These values are appended to the lists created when the fields are initialised. Setting
		// mIsInit below is what keeps a second call from appending another twenty pairs.
		m_MissionList.Add(int.Parse(paraArr[5]));
		m_WeightList.Add(int.Parse(paraArr[6]));
		m_MissionList.Add(int.Parse(paraArr[7]));
		m_WeightList.Add(int.Parse(paraArr[8]));
		m_MissionList.Add(int.Parse(paraArr[9]));
		m_WeightList.Add(int.Parse(paraArr[10]));
		m_MissionList.Add(int.Parse(paraArr[11]));
		m_WeightList.Add(int.Parse(paraArr[12]));
		m_MissionList.Add(int.Parse(paraArr[13]));
		m_WeightList.Add(int.Parse(paraArr[14]));
		m_MissionList.Add(int.Parse(paraArr[15]));
		m_WeightList.Add(int.Parse(paraArr[16]));
		m_MissionList.Add(int.Parse(paraArr[17]));
		m_WeightList.Add(int.Parse(paraArr[18]));
		m_MissionList.Add(int.Parse(paraArr[19]));
		m_WeightList.Add(int.Parse(paraArr[20]));
		m_MissionList.Add(int.Parse(paraArr[21]));
		m_WeightList.Add(int.Parse(paraArr[22]));
		m_MissionList.Add(int.Parse(paraArr[23]));
		m_WeightList.Add(int.Parse(paraArr[24]));
		m_MissionList.Add(int.Parse(paraArr[25]));
		m_WeightList.Add(int.Parse(paraArr[26]));
		m_MissionList.Add(int.Parse(paraArr[27]));
		m_WeightList.Add(int.Parse(paraArr[28]));
		m_MissionList.Add(int.Parse(paraArr[29]));
		m_WeightList.Add(int.Parse(paraArr[30]));
		m_MissionList.Add(int.Parse(paraArr[31]));
		m_WeightList.Add(int.Parse(paraArr[32]));
		m_MissionList.Add(int.Parse(paraArr[33]));
		m_WeightList.Add(int.Parse(paraArr[34]));
		m_MissionList.Add(int.Parse(paraArr[35]));
		m_WeightList.Add(int.Parse(paraArr[36]));
		m_MissionList.Add(int.Parse(paraArr[37]));
		m_WeightList.Add(int.Parse(paraArr[38]));
		m_MissionList.Add(int.Parse(paraArr[39]));
		m_WeightList.Add(int.Parse(paraArr[40]));
		m_MissionList.Add(int.Parse(paraArr[41]));
		m_WeightList.Add(int.Parse(paraArr[42]));
		m_MissionList.Add(int.Parse(paraArr[43]));
		m_WeightList.Add(int.Parse(paraArr[44]));
        

        mIsInit = true;

        // The raw row is released once its values are held in the fields.
        dataRow = string.Empty;

    }
    
}

/// <summary>
/// 以数组形式返回的数据
/// </summary>
public class Tab_MissionRoundProvider : DataInstance<Tab_MissionRound>
{
}

}
