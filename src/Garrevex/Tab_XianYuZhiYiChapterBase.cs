/*
 * Parses one chapter row from a tab-separated line: column 0 is the ID, column 1 the name, and
 * columns 2 to 6 are five IDs appended in that order to BookIDList. Load either parses everything
 * at once or, in delayed mode, keeps the line so that Init can parse it on the first read of Name
 * or BookIDList.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{//begin for namespace

/// <summary>
/// 心决章节数据
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XianYuZhiYiChapterBase : IDataUnit
{
	/// <summary>
	/// Created empty with the object and filled only by Add, so one parse leaves five entries in
	/// column order. Index 0 comes from column 2 and index 4 from column 6.
	/// </summary>
	private List<int> m_BookIDList = new List<int>();

    private int m_ID;
	/// <summary>
	/// 章节Id
	/// </summary>
	public int ID{get{return m_ID;}set{m_ID=value;}}

    private string m_Name;
	/// <summary>
	/// 心决章节名
	/// </summary>
	public string Name{get{if(!mIsInit){Init();}return m_Name;}set{ m_Name=value;}}

	/// <summary>
	/// 该章节包含的心决
	/// </summary>
	public List<int> BookIDList{get{if(!mIsInit){Init();}return m_BookIDList;}set{m_BookIDList=value;}}

	private bool mIsInit;
	public void Load(string dataRow)
	{
        //延迟加载
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // ID comes from the text before the first tab, so ID and GetId work without running
            // Init.
            m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_ID=Int32.Parse(items[0]);
		m_Name=items[1];
		m_BookIDList.Add(Int32.Parse(items[2]));
		m_BookIDList.Add(Int32.Parse(items[3]));
		m_BookIDList.Add(Int32.Parse(items[4]));
		m_BookIDList.Add(Int32.Parse(items[5]));
		m_BookIDList.Add(Int32.Parse(items[6]));

        mIsInit = true;

	}

    public int GetId()
    {
	    return ID;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Needs at least seven columns; a missing one throws before mIsInit is set, and Int32.Parse
    /// throws FormatException on a non-numeric book ID.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_Name=items[1];
        m_BookIDList.Add(Int32.Parse(items[2]));
        m_BookIDList.Add(Int32.Parse(items[3]));
        m_BookIDList.Add(Int32.Parse(items[4]));
        m_BookIDList.Add(Int32.Parse(items[5]));
        m_BookIDList.Add(Int32.Parse(items[6]));
        mIsInit = true;
        dataRow = string.Empty;
    }
}

/// <summary>
/// 心决章节数据
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XianYuZhiYiChapterBaseProvider : DataInstance<Tab_XianYuZhiYiChapterBase>
{
}

}//end of namespace
