/*
 * Parses one card row of twenty-one tab-separated columns. Four columns (name, name icon,
 * combination name, effect path) are kept as raw text, and the rest are parsed as integers. Unlock
 * type/param pairs and attribute ID/value pairs are split into parallel lists. Load fills every
 * field, or, when DataProvider.IsDelayLoad is set, stores the line and parses only the ID. The
 * first read of any other property then calls Init, which repeats the column layout of Load and
 * clears the stored line.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{//begin for namespace

/// <summary>
/// 卡片表
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunUnitBase : IDataUnit
{
	/// <summary>
	/// Two parallel lists built from the pairs at columns 10/11 and 12/13. Each ends with two
	/// entries, and UnLockTypeList[i] goes with UnLockParamList[i].
	/// </summary>
	private List<int> m_UnLockTypeList = new List<int>();
	private List<int> m_UnLockParamList = new List<int>();
	/// <summary>
	/// Three attribute pairs, read from columns 15/16, 17/18 and 19/20. Each list gets three
	/// entries in that order.
	/// </summary>
	private List<int> m_AttrIdList = new List<int>();
	private List<int> m_AttrValueList = new List<int>();

    /// <summary>
    /// Read without the Init check because both paths of Load set m_ID.
    /// </summary>
    private int m_ID;
	/// <summary>
	/// 卡片ID
	/// </summary>
	public int ID{get{return m_ID;}set{m_ID=value;}}
	
	private string m_Name;
	/// <summary>
	/// 卡片名称
	/// </summary>
	public string Name{get{if(!mIsInit){Init();}return m_Name;}set{ m_Name=value;}}
	
	private int m_ItemId;
	/// <summary>
	/// 卡片对应的ItemId
	/// </summary>
	public int ItemId{get{if(!mIsInit){Init();}return m_ItemId;}set{ m_ItemId=value;}}
	
	private string m_NameIcon;
	/// <summary>
	/// 名字图标
	/// </summary>
	public string NameIcon{get{if(!mIsInit){Init();}return m_NameIcon;}set{ m_NameIcon=value;}}
	
	private string m_StarSoulName;
	/// <summary>
	/// 星魂组合名称
	/// </summary>
	public string StarSoulName{get{if(!mIsInit){Init();}return m_StarSoulName;}set{ m_StarSoulName=value;}}
	
	private string m_EffectPath;
	/// <summary>
	/// 卡片特效
	/// </summary>
	public string EffectPath{get{if(!mIsInit){Init();}return m_EffectPath;}set{ m_EffectPath=value;}}
	
	private int m_MenPai;
	/// <summary>
	/// 对应门派
	/// </summary>
	public int MenPai{get{if(!mIsInit){Init();}return m_MenPai;}set{ m_MenPai=value;}}
	
	private int m_FakeObjId;
	/// <summary>
	/// 预览对应的物件
	/// </summary>
	public int FakeObjId{get{if(!mIsInit){Init();}return m_FakeObjId;}set{ m_FakeObjId=value;}}
	
	private int m_CharXingHunId;
	/// <summary>
	/// 角色星魂的Id
	/// </summary>
	public int CharXingHunId{get{if(!mIsInit){Init();}return m_CharXingHunId;}set{ m_CharXingHunId=value;}}
	
	private int m_EffectIndex;
	/// <summary>
	/// 特效序号
	/// </summary>
	public int EffectIndex{get{if(!mIsInit){Init();}return m_EffectIndex;}set{ m_EffectIndex=value;}}

	/// <summary>
	/// 解锁类型
	/// </summary>
	public List<int> UnLockTypeList{get{if(!mIsInit){Init();}return m_UnLockTypeList;}set{m_UnLockTypeList=value;}}

	/// <summary>
	/// 解锁参数
	/// </summary>
	public List<int> UnLockParamList{get{if(!mIsInit){Init();}return m_UnLockParamList;}set{m_UnLockParamList=value;}}
	
	private int m_UnlockDescStrId;
	/// <summary>
	/// 解锁描述id
	/// </summary>
	public int UnlockDescStrId{get{if(!mIsInit){Init();}return m_UnlockDescStrId;}set{ m_UnlockDescStrId=value;}}

	/// <summary>
	/// 属性Id
	/// </summary>
	public List<int> AttrIdList{get{if(!mIsInit){Init();}return m_AttrIdList;}set{m_AttrIdList=value;}}

	/// <summary>
	/// 属性值
	/// </summary>
	public List<int> AttrValueList{get{if(!mIsInit){Init();}return m_AttrValueList;}set{m_AttrValueList=value;}}
	
	private bool mIsInit;
	/// <summary>
	/// The unlock pairs and the attribute pairs are separated by the single description column 14.
	/// Column indexes after it shift if any earlier column is added or removed.
	/// </summary>
	public void Load(string dataRow)
	{
        //延迟加载
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // For "1001\tName..." the first tab is at index 4, so the ID is 1001. A line with no
            // tab makes Substring throw.
            m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_ID=Int32.Parse(items[0]);
		m_Name=items[1];
		m_ItemId=Int32.Parse(items[2]);
		m_NameIcon=items[3];
		m_StarSoulName=items[4];
		m_EffectPath=items[5];
		m_MenPai=Int32.Parse(items[6]);
		m_FakeObjId=Int32.Parse(items[7]);
		m_CharXingHunId=Int32.Parse(items[8]);
		m_EffectIndex=Int32.Parse(items[9]);
		// Type and parameter are added alternately, so both lists stay the same length while the
		// row is parsed.
		m_UnLockTypeList.Add(Int32.Parse(items[10]));
		m_UnLockParamList.Add(Int32.Parse(items[11]));
		m_UnLockTypeList.Add(Int32.Parse(items[12]));
		m_UnLockParamList.Add(Int32.Parse(items[13]));
		// A single integer column between the two groups of pairs; it does not go into any list.
		m_UnlockDescStrId=Int32.Parse(items[14]);
		// Each attribute ID is added right before its value, which keeps index i in both lists
		// pointing to the same pair.
		m_AttrIdList.Add(Int32.Parse(items[15]));
		m_AttrValueList.Add(Int32.Parse(items[16]));
		m_AttrIdList.Add(Int32.Parse(items[17]));
		m_AttrValueList.Add(Int32.Parse(items[18]));
		m_AttrIdList.Add(Int32.Parse(items[19]));
		m_AttrValueList.Add(Int32.Parse(items[20]));

        mIsInit = true;

	}

    public int GetId()
    {
	    return ID;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Needs all twenty-one columns; items[20] is the last one read, and a shorter line throws
    /// IndexOutOfRangeException before mIsInit is set.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_Name=items[1];
        m_ItemId=Int32.Parse(items[2]);
        m_NameIcon=items[3];
        m_StarSoulName=items[4];
        m_EffectPath=items[5];
        m_MenPai=Int32.Parse(items[6]);
        m_FakeObjId=Int32.Parse(items[7]);
        m_CharXingHunId=Int32.Parse(items[8]);
        m_EffectIndex=Int32.Parse(items[9]);
        m_UnLockTypeList.Add(Int32.Parse(items[10]));
        m_UnLockParamList.Add(Int32.Parse(items[11]));
        m_UnLockTypeList.Add(Int32.Parse(items[12]));
        m_UnLockParamList.Add(Int32.Parse(items[13]));
        m_UnlockDescStrId=Int32.Parse(items[14]);
        m_AttrIdList.Add(Int32.Parse(items[15]));
        m_AttrValueList.Add(Int32.Parse(items[16]));
        m_AttrIdList.Add(Int32.Parse(items[17]));
        m_AttrValueList.Add(Int32.Parse(items[18]));
        m_AttrIdList.Add(Int32.Parse(items[19]));
        m_AttrValueList.Add(Int32.Parse(items[20]));
        mIsInit = true;
        // Emptied only after every field is filled; mIsInit, set just before, keeps Init from
        // being called again on the empty string.
        dataRow = string.Empty;
    }
}

/// <summary>
/// 卡片表
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunUnitBaseProvider : DataInstance<Tab_XingHunUnitBase>
{
}

}//end of namespace
