/*
 * Parses one level row of nine tab-separated columns: Id, money type, money cost, and three
 * attribute ID/value pairs. Load parses all columns, or, when DataProvider.IsDelayLoad is set,
 * stores the line with only Id parsed. The first read of another property then triggers Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{//begin for namespace

/// <summary>
/// XX升级表
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunTeZhiLevelUp : IDataUnit
{
	/// <summary>
	/// Filled from the pairs at columns 3/4, 5/6 and 7/8, so each list ends with three entries and
	/// index i of one matches index i of the other.
	/// </summary>
	private List<int> m_AttrIdList = new List<int>();
	private List<int> m_AttrValueList = new List<int>();

    private int m_Id;
	/// <summary>
	/// ID
	/// </summary>
	public int Id{get{return m_Id;}set{m_Id=value;}}
	
	private int m_MoneyType;
	/// <summary>
	/// 金钱类型
	/// </summary>
	public int MoneyType{get{if(!mIsInit){Init();}return m_MoneyType;}set{ m_MoneyType=value;}}
	
	private int m_MoneyCost;
	/// <summary>
	/// 金钱消耗
	/// </summary>
	public int MoneyCost{get{if(!mIsInit){Init();}return m_MoneyCost;}set{ m_MoneyCost=value;}}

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
            // Id is taken from the text before the first tab, so GetId works in delayed mode
            // without parsing the rest.
            m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_Id=Int32.Parse(items[0]);
		m_MoneyType=Int32.Parse(items[1]);
		m_MoneyCost=Int32.Parse(items[2]);
		// The ID and value of each pair are added in turn; changing this order would misalign the
		// two lists.
		m_AttrIdList.Add(Int32.Parse(items[3]));
		m_AttrValueList.Add(Int32.Parse(items[4]));
		m_AttrIdList.Add(Int32.Parse(items[5]));
		m_AttrValueList.Add(Int32.Parse(items[6]));
		m_AttrIdList.Add(Int32.Parse(items[7]));
		m_AttrValueList.Add(Int32.Parse(items[8]));

        mIsInit = true;

	}

    public int GetId()
    {
	    return Id;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Parses columns 1 to 8 of the saved line. Fewer than nine columns throws
    /// IndexOutOfRangeException, and a non-numeric cell throws FormatException, both before mIsInit
    /// is set.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_MoneyType=Int32.Parse(items[1]);
        m_MoneyCost=Int32.Parse(items[2]);
        m_AttrIdList.Add(Int32.Parse(items[3]));
        m_AttrValueList.Add(Int32.Parse(items[4]));
        m_AttrIdList.Add(Int32.Parse(items[5]));
        m_AttrValueList.Add(Int32.Parse(items[6]));
        m_AttrIdList.Add(Int32.Parse(items[7]));
        m_AttrValueList.Add(Int32.Parse(items[8]));
        mIsInit = true;
        dataRow = string.Empty;
    }
}

/// <summary>
/// XX升级表
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunTeZhiLevelUpProvider : DataInstance<Tab_XingHunTeZhiLevelUp>
{
}

}//end of namespace
