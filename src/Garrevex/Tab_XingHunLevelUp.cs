/*
 * Parses one level row of eleven tab-separated columns: ID, required experience, step, icon text,
 * sub-level, and three attribute ID/value pairs. Load fills all fields, or, in delayed mode, keeps
 * the line and parses only the ID. The first read of another property then runs Init, which parses
 * the remaining columns and clears the line.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{//begin for namespace

/// <summary>
/// 星魂升级表
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunLevelUp : IDataUnit
{
	/// <summary>
	/// Parallel lists built from the pairs at columns 5/6, 7/8 and 9/10. Each gets three entries,
	/// and matching indexes belong together.
	/// </summary>
	private List<int> m_AttrIdList = new List<int>();
	private List<int> m_AttrValueList = new List<int>();

    private int m_ID;
	/// <summary>
	/// ID
	/// </summary>
	public int ID{get{return m_ID;}set{m_ID=value;}}
	
	private int m_EXP;
	/// <summary>
	/// 所需经验
	/// </summary>
	public int EXP{get{if(!mIsInit){Init();}return m_EXP;}set{ m_EXP=value;}}
	
	private int m_Step;
	/// <summary>
	/// 阶级
	/// </summary>
	public int Step{get{if(!mIsInit){Init();}return m_Step;}set{ m_Step=value;}}
	
	private string m_Icon;
	/// <summary>
	/// 图标
	/// </summary>
	public string Icon{get{if(!mIsInit){Init();}return m_Icon;}set{ m_Icon=value;}}
	
	private int m_SubLevel;
	/// <summary>
	/// 子等级
	/// </summary>
	public int SubLevel{get{if(!mIsInit){Init();}return m_SubLevel;}set{ m_SubLevel=value;}}

	/// <summary>
	/// 属性类型
	/// </summary>
	public List<int> AttrIdList{get{if(!mIsInit){Init();}return m_AttrIdList;}set{m_AttrIdList=value;}}

	/// <summary>
	/// 属性数值
	/// </summary>
	public List<int> AttrValueList{get{if(!mIsInit){Init();}return m_AttrValueList;}set{m_AttrValueList=value;}}
	
	private bool mIsInit;
	public void Load(string dataRow)
	{
        //延迟加载
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // Only the first field is parsed here; for "3\t100..." the ID is 3, and the other
            // columns wait for Init.
            m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_ID=Int32.Parse(items[0]);
		m_EXP=Int32.Parse(items[1]);
		m_Step=Int32.Parse(items[2]);
		m_Icon=items[3];
		m_SubLevel=Int32.Parse(items[4]);
		// Each Add for an ID is followed by the Add for its value, so both lists keep equal length
		// during the parse.
		m_AttrIdList.Add(Int32.Parse(items[5]));
		m_AttrValueList.Add(Int32.Parse(items[6]));
		m_AttrIdList.Add(Int32.Parse(items[7]));
		m_AttrValueList.Add(Int32.Parse(items[8]));
		m_AttrIdList.Add(Int32.Parse(items[9]));
		m_AttrValueList.Add(Int32.Parse(items[10]));

        mIsInit = true;

	}

    public int GetId()
    {
	    return ID;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Column 3 is kept as raw text and every other column is parsed as an integer. The line needs
    /// eleven columns, or items[10] throws IndexOutOfRangeException.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_EXP=Int32.Parse(items[1]);
        m_Step=Int32.Parse(items[2]);
        m_Icon=items[3];
        m_SubLevel=Int32.Parse(items[4]);
        m_AttrIdList.Add(Int32.Parse(items[5]));
        m_AttrValueList.Add(Int32.Parse(items[6]));
        m_AttrIdList.Add(Int32.Parse(items[7]));
        m_AttrValueList.Add(Int32.Parse(items[8]));
        m_AttrIdList.Add(Int32.Parse(items[9]));
        m_AttrValueList.Add(Int32.Parse(items[10]));
        mIsInit = true;
        dataRow = string.Empty;
    }
}

/// <summary>
/// 星魂升级表
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunLevelUpProvider : DataInstance<Tab_XingHunLevelUp>
{
}

}//end of namespace
