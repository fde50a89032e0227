/*
 * Parses one item row of sixteen tab-separated columns. Name, Icon and DropModle are copied as raw
 * text. The remaining columns are integers, and three attribute ID/value pairs fill two parallel
 * lists. Load parses everything at once, or, when DataProvider.IsDelayLoad is set, stores the line
 * and parses only Id. The first read of any other property then calls Init, which parses the
 * stored line and clears it.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{//begin for namespace

/// <summary>
/// 符文（道具）表
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunItemBase : IDataUnit
{
	/// <summary>
	/// Filled alternately, not in blocks: the pairs come from columns 8/9, 10/11 and 12/13. Each
	/// list ends with three entries, and index i of one pairs with index i of the other.
	/// </summary>
	private List<int> m_AttrIdList = new List<int>();
	private List<int> m_AttrValueList = new List<int>();

    /// <summary>
    /// This table names its key Id rather than ID, and GetId returns it. Its getter skips Init
    /// because Load always sets m_Id.
    /// </summary>
    private int m_Id;
	/// <summary>
	/// id
	/// </summary>
	public int Id{get{return m_Id;}set{m_Id=value;}}
	
	private string m_Name;
	/// <summary>
	/// 符文名称(策划用，非策划勿动)
	/// </summary>
	public string Name{get{if(!mIsInit){Init();}return m_Name;}set{ m_Name=value;}}
	
	private string m_Icon;
	/// <summary>
	/// 图标
	/// </summary>
	public string Icon{get{if(!mIsInit){Init();}return m_Icon;}set{ m_Icon=value;}}
	
	private int m_GetPathId;
	/// <summary>
	/// 获取途径
	/// </summary>
	public int GetPathId{get{if(!mIsInit){Init();}return m_GetPathId;}set{ m_GetPathId=value;}}
	
	private int m_Quality;
	/// <summary>
	/// 品质（1-白，2-绿，3-蓝，4-紫，5-橙，6-红）
	/// </summary>
	public int Quality{get{if(!mIsInit){Init();}return m_Quality;}set{ m_Quality=value;}}
	
	private int m_Component;
	/// <summary>
	/// 所属组件
	/// </summary>
	public int Component{get{if(!mIsInit){Init();}return m_Component;}set{ m_Component=value;}}
	
	private int m_Exp;
	/// <summary>
	/// 升级经验
	/// </summary>
	public int Exp{get{if(!mIsInit){Init();}return m_Exp;}set{ m_Exp=value;}}
	
	private int m_MaxLevel;
	/// <summary>
	/// 星魂可强化的最大等级
	/// </summary>
	public int MaxLevel{get{if(!mIsInit){Init();}return m_MaxLevel;}set{ m_MaxLevel=value;}}

	/// <summary>
	/// 产生的属性Id列表
	/// </summary>
	public List<int> AttrIdList{get{if(!mIsInit){Init();}return m_AttrIdList;}set{m_AttrIdList=value;}}

	/// <summary>
	/// 属性值
	/// </summary>
	public List<int> AttrValueList{get{if(!mIsInit){Init();}return m_AttrValueList;}set{m_AttrValueList=value;}}
	
	private int m_DoubleCost;
	/// <summary>
	/// 重铸花费的元宝(IOS用) X000 60代表 6.0元, 前3位盈利分成之前价格
	/// </summary>
	public int DoubleCost{get{if(!mIsInit){Init();}return m_DoubleCost;}set{ m_DoubleCost=value;}}
	
	/// <summary>
	/// Column 15 is the last one. Split keeps empty fields, so an empty trailing cell still gives
	/// items[15] as an empty string rather than throwing.
	/// </summary>
	private string m_DropModle;
	/// <summary>
	/// 掉落方式(个人，队内，全图，仅拾取者人，拾取者队伍)
	/// </summary>
	public string DropModle{get{if(!mIsInit){Init();}return m_DropModle;}set{ m_DropModle=value;}}
	
	private bool mIsInit;
	public void Load(string dataRow)
	{
        //延迟加载
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // The key is parsed from the text before the first tab; for "305\t..." Substring(0, 3)
            // gives "305".
            m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_Id=Int32.Parse(items[0]);
		m_Name=items[1];
		m_Icon=items[2];
		m_GetPathId=Int32.Parse(items[3]);
		m_Quality=Int32.Parse(items[4]);
		m_Component=Int32.Parse(items[5]);
		m_Exp=Int32.Parse(items[6]);
		m_MaxLevel=Int32.Parse(items[7]);
		// The ID and value of each pair are added one right after the other, so both lists grow
		// together.
		m_AttrIdList.Add(Int32.Parse(items[8]));
		m_AttrValueList.Add(Int32.Parse(items[9]));
		m_AttrIdList.Add(Int32.Parse(items[10]));
		m_AttrValueList.Add(Int32.Parse(items[11]));
		m_AttrIdList.Add(Int32.Parse(items[12]));
		m_AttrValueList.Add(Int32.Parse(items[13]));
		m_DoubleCost=Int32.Parse(items[14]);
		m_DropModle=items[15];

        mIsInit = true;

	}

    public int GetId()
    {
	    return Id;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Repeats the column layout of Load except column 0. Any change to the table's columns has to
    /// be made in both places, or delayed and immediate loading will fill fields differently.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_Name=items[1];
        m_Icon=items[2];
        m_GetPathId=Int32.Parse(items[3]);
        m_Quality=Int32.Parse(items[4]);
        m_Component=Int32.Parse(items[5]);
        m_Exp=Int32.Parse(items[6]);
        m_MaxLevel=Int32.Parse(items[7]);
        m_AttrIdList.Add(Int32.Parse(items[8]));
        m_AttrValueList.Add(Int32.Parse(items[9]));
        m_AttrIdList.Add(Int32.Parse(items[10]));
        m_AttrValueList.Add(Int32.Parse(items[11]));
        m_AttrIdList.Add(Int32.Parse(items[12]));
        m_AttrValueList.Add(Int32.Parse(items[13]));
        m_DoubleCost=Int32.Parse(items[14]);
        m_DropModle=items[15];
        mIsInit = true;
        dataRow = string.Empty;
    }
}

/// <summary>
/// 符文（道具）表
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunItemBaseProvider : DataInstance<Tab_XingHunItemBase>
{
}

}//end of namespace
