/*
 * Parses one level row of thirteen tab-separated columns: ID, money type, money amount, card
 * score, four attribute IDs, four attribute values, and a per-level addition. Load fills every
 * field, unless DataProvider.IsDelayLoad is set; then it stores the line and parses only the ID,
 * and the first read of any other property calls Init. Init parses the same columns and clears the
 * stored line.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{//begin for namespace

/// <summary>
/// 仙玉之翼升级数据
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XianYuZhiYiLevelUp : IDataUnit
{
	/// <summary>
	/// The two lists are parallel: IDs come from columns 4 to 7 and values from columns 8 to 11. So
	/// AttrIdList[2] pairs with AttrValueList[2], read from columns 6 and 10.
	/// </summary>
	private List<int> m_AttrIdList = new List<int>();
	private List<int> m_AttrValueList = new List<int>();

    /// <summary>
    /// Read without the Init check because Load always sets m_ID, in both modes.
    /// </summary>
    private int m_ID;
	/// <summary>
	/// 仙玉之翼等级
	/// </summary>
	public int ID{get{return m_ID;}set{m_ID=value;}}
	
	private int m_CostMoneyType;
	/// <summary>
	/// 金钱类型, 1是仙玉
	/// </summary>
	public int CostMoneyType{get{if(!mIsInit){Init();}return m_CostMoneyType;}set{ m_CostMoneyType=value;}}
	
	private int m_CostMoneyNum;
	/// <summary>
	/// 金钱数量
	/// </summary>
	public int CostMoneyNum{get{if(!mIsInit){Init();}return m_CostMoneyNum;}set{ m_CostMoneyNum=value;}}
	
	private int m_CostCardScore;
	/// <summary>
	/// 心决的分数
	/// </summary>
	public int CostCardScore{get{if(!mIsInit){Init();}return m_CostCardScore;}set{ m_CostCardScore=value;}}

	/// <summary>
	/// 属性类型
	/// </summary>
	public List<int> AttrIdList{get{if(!mIsInit){Init();}return m_AttrIdList;}set{m_AttrIdList=value;}}

	/// <summary>
	/// 属性数值
	/// </summary>
	public List<int> AttrValueList{get{if(!mIsInit){Init();}return m_AttrValueList;}set{m_AttrValueList=value;}}
	
	private int m_AttrAddition;
	/// <summary>
	/// 每增加一级，战力增加的数值
	/// </summary>
	public int AttrAddition{get{if(!mIsInit){Init();}return m_AttrAddition;}set{ m_AttrAddition=value;}}
	
	/// <summary>
	/// Set by a full parse in Load or by Init; every getter except ID tests it before returning its
	/// field.
	/// </summary>
	private bool mIsInit;
	public void Load(string dataRow)
	{
        //延迟加载
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // For "12\t1\t500..." the first tab is at index 2, so Substring(0, 2) yields "12" and
            // m_ID becomes 12.
            m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_ID=Int32.Parse(items[0]);
		m_CostMoneyType=Int32.Parse(items[1]);
		m_CostMoneyNum=Int32.Parse(items[2]);
		m_CostCardScore=Int32.Parse(items[3]);
		// Four IDs are added first, then four values; both lists must keep this order so that
		// matching indexes stay paired.
		m_AttrIdList.Add(Int32.Parse(items[4]));
		m_AttrIdList.Add(Int32.Parse(items[5]));
		m_AttrIdList.Add(Int32.Parse(items[6]));
		m_AttrIdList.Add(Int32.Parse(items[7]));
		m_AttrValueList.Add(Int32.Parse(items[8]));
		m_AttrValueList.Add(Int32.Parse(items[9]));
		m_AttrValueList.Add(Int32.Parse(items[10]));
		m_AttrValueList.Add(Int32.Parse(items[11]));
		m_AttrAddition=Int32.Parse(items[12]);

        mIsInit = true;

	}

    public int GetId()
    {
	    return ID;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Splits the saved line again and fills every field but m_ID. The line needs at least thirteen
    /// columns, or items[12] throws IndexOutOfRangeException before mIsInit is set.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_CostMoneyType=Int32.Parse(items[1]);
        m_CostMoneyNum=Int32.Parse(items[2]);
        m_CostCardScore=Int32.Parse(items[3]);
        m_AttrIdList.Add(Int32.Parse(items[4]));
        m_AttrIdList.Add(Int32.Parse(items[5]));
        m_AttrIdList.Add(Int32.Parse(items[6]));
        m_AttrIdList.Add(Int32.Parse(items[7]));
        m_AttrValueList.Add(Int32.Parse(items[8]));
        m_AttrValueList.Add(Int32.Parse(items[9]));
        m_AttrValueList.Add(Int32.Parse(items[10]));
        m_AttrValueList.Add(Int32.Parse(items[11]));
        m_AttrAddition=Int32.Parse(items[12]);
        mIsInit = true;
        dataRow = string.Empty;
    }
}

/// <summary>
/// 仙玉之翼升级数据
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XianYuZhiYiLevelUpProvider : DataInstance<Tab_XianYuZhiYiLevelUp>
{
}

}//end of namespace
