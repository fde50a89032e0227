/*
 * Holds one mission puzzle row: a text PuzzleID and four correct answers. The tab-separated row is
 * parsed either at once in Load or lazily on the first field read through Init, the same way as
 * the other table rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Garrevex {
public class Tab_MissionPuzzle : IDataUnit {
    //行为常量
	private int m_Id;
	public int Id{ 
		get { return m_Id;}
		set { m_Id=value;}
	}
    
    
    //谜题ID
	private string m_PuzzleID;
	public string PuzzleID{ 
		get { if(!mIsInit){Init();} return m_PuzzleID;}
		set { m_PuzzleID=value;}
	}
    
    
    //谜题正确答案
	private List<string> m_RightList=new List<string>();
	public List<string> RightList{ 
		get { if(!mIsInit){Init();} return m_RightList;}
		set { m_RightList=value;}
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
		// PuzzleID is kept as the raw cell text, so this column never fails to parse.
		m_PuzzleID  = paraArr[1];
		// Columns 2 to 5 are kept in order as raw strings, so RightList ends with four entries. An
		// empty cell adds an empty string rather than being skipped.
		m_RightList.Add(paraArr[2]);
		m_RightList.Add(paraArr[3]);
		m_RightList.Add(paraArr[4]);
		m_RightList.Add(paraArr[5]);
        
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

		m_PuzzleID  = paraArr[1];
		m_RightList.Add(paraArr[2]);
		m_RightList.Add(paraArr[3]);
		m_RightList.Add(paraArr[4]);
		m_RightList.Add(paraArr[5]);
        

        mIsInit = true;

        dataRow = string.Empty;

    }
    
}

/// <summary>
/// 以数组形式返回的数据
/// </summary>
public class Tab_MissionPuzzleProvider : DataInstance<Tab_MissionPuzzle>
{
}

}
