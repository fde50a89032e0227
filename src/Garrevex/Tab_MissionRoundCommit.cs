/*
 * Holds one three-column row: Id, RoundConfigID and Rounds. It is parsed at once by Load or, under
 * DataProvider.IsDelayLoad, on the first read of RoundConfigID or Rounds through Init.
 */
using System;
using UnityEngine;
namespace Garrevex {
public class Tab_MissionRoundCommit : IDataUnit {
    //行为常量
	private int m_Id;
	public int Id{ 
		get { return m_Id;}
		set { m_Id=value;}
	}
    
    
    //配置概率ID
	private int m_RoundConfigID;
	public int RoundConfigID{ 
		get { if(!mIsInit){Init();} return m_RoundConfigID;}
		set { m_RoundConfigID=value;}
	}
    
    
    //轮数
	private int m_Rounds;
	public int Rounds{ 
		get { if(!mIsInit){Init();} return m_Rounds;}
		set { m_Rounds=value;}
	}
    
    

	private bool mIsInit;
	private string dataRow = string.Empty;
	public void Load(string dataRow)
	{
        
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // Only column 0 is read here, so for "12\t3\t10" Id is 12 and the other two values
            // wait for Init.
            m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            return;
        }
		string[] paraArr = dataRow.Split('\t');
        m_Id = int.Parse(paraArr[0]);
		m_RoundConfigID = int.Parse(paraArr[1]);
		m_Rounds = int.Parse(paraArr[2]);
        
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
        // Init uses the row saved by the delayed Load. If Load never ran, the empty string splits
        // into one element, and reading column 1 throws IndexOutOfRangeException.
        string[] paraArr = dataRow.Split('\t');

		m_RoundConfigID = int.Parse(paraArr[1]);
		m_Rounds = int.Parse(paraArr[2]);
        

        mIsInit = true;

        dataRow = string.Empty;

    }
    
}

/// <summary>
/// 以数组形式返回的数据
/// </summary>
public class Tab_MissionRoundCommitProvider : DataInstance<Tab_MissionRoundCommit>
{
}

}
