/*
 * Turns one tab-separated line of eight columns (ID, Name, Quality, UnlockLevel, ModelId, DescId,
 * IconName, UnLockModelId) into a row object. The ID is always parsed at once. The other columns
 * are parsed in Load, or, when DataProvider.IsDelayLoad is set, on the first read of any property
 * except ID. In the delayed case Load keeps the raw line in dataRow, and Init later splits it,
 * fills the fields, sets mIsInit and empties dataRow.
 */
using System;

namespace Garrevex
{//begin for namespace

/// <summary>
/// 仙玉之翼基础数据
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XianYuZhiYiBase : IDataUnit
{
    /// <summary>
    /// ID has no Init check because both branches of Load set m_ID, so reading it never causes the
    /// rest of the line to be parsed.
    /// </summary>
    private int m_ID;
	/// <summary>
	/// 主键
	/// </summary>
	public int ID{get{return m_ID;}set{m_ID=value;}}
	
	private string m_Name;
	/// <summary>
	/// 名称
	/// </summary>
	public string Name{get{if(!mIsInit){Init();}return m_Name;}set{ m_Name=value;}}
	
	private int m_Quality;
	/// <summary>
	/// 品质
	/// </summary>
	public int Quality{get{if(!mIsInit){Init();}return m_Quality;}set{ m_Quality=value;}}
	
	private int m_UnlockLevel;
	/// <summary>
	/// 解锁等级
	/// </summary>
	public int UnlockLevel{get{if(!mIsInit){Init();}return m_UnlockLevel;}set{ m_UnlockLevel=value;}}
	
	private int m_ModelId;
	/// <summary>
	/// 使用模型
	/// </summary>
	public int ModelId{get{if(!mIsInit){Init();}return m_ModelId;}set{ m_ModelId=value;}}
	
	private int m_DescId;
	/// <summary>
	/// 作用描述
	/// </summary>
	public int DescId{get{if(!mIsInit){Init();}return m_DescId;}set{ m_DescId=value;}}
	
	private string m_IconName;
	/// <summary>
	/// Icon名称
	/// </summary>
	public string IconName{get{if(!mIsInit){Init();}return m_IconName;}set{ m_IconName=value;}}
	
	private int m_UnLockModelId;
	/// <summary>
	/// 解锁珠的模型
	/// </summary>
	public int UnLockModelId{get{if(!mIsInit){Init();}return m_UnLockModelId;}set{ m_UnLockModelId=value;}}
	
	/// <summary>
	/// Stays false after a delayed Load until a getter other than ID calls Init.
	/// </summary>
	private bool mIsInit;
	public void Load(string dataRow)
	{
        //延迟加载
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // Only the text before the first tab is parsed. For "7\tName..." IndexOf returns 1 and
            // Substring(0, 1) gives "7". A line with no tab makes IndexOf return -1, and Substring
            // then throws.
            m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_ID=Int32.Parse(items[0]);
		m_Name=items[1];
		m_Quality=Int32.Parse(items[2]);
		m_UnlockLevel=Int32.Parse(items[3]);
		m_ModelId=Int32.Parse(items[4]);
		m_DescId=Int32.Parse(items[5]);
		m_IconName=items[6];
		m_UnLockModelId=Int32.Parse(items[7]);

        mIsInit = true;

	}

    public int GetId()
    {
	    return ID;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Runs at most once per row because each lazy getter checks mIsInit first. Its column indexes
    /// must match those in Load, and a line with fewer than eight columns throws
    /// IndexOutOfRangeException.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_Name=items[1];
        m_Quality=Int32.Parse(items[2]);
        m_UnlockLevel=Int32.Parse(items[3]);
        m_ModelId=Int32.Parse(items[4]);
        m_DescId=Int32.Parse(items[5]);
        m_IconName=items[6];
        m_UnLockModelId=Int32.Parse(items[7]);
        mIsInit = true;
        dataRow = string.Empty;
    }
}

/// <summary>
/// 仙玉之翼基础数据
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XianYuZhiYiBaseProvider : DataInstance<Tab_XianYuZhiYiBase>
{
}

}//end of namespace
