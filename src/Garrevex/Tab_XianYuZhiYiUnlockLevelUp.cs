/*
 * Parses one unlock row of five tab-separated columns: ID, required item ID, required item count,
 * attribute ID, and attribute value. Load fills all fields, or, in delayed mode, keeps the line
 * and the ID so that Init parses the other four columns on the first read of their properties.
 */
using System;

namespace Garrevex
{//begin for namespace

/// <summary>
/// 仙玉之翼解锁升级
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XianYuZhiYiUnlockLevelUp : IDataUnit
{
    private int m_ID;
	/// <summary>
	/// 解锁点等级
	/// </summary>
	public int ID{get{return m_ID;}set{m_ID=value;}}
	
	private int m_UnlockItemId;
	/// <summary>
	/// 解锁所需物品id
	/// </summary>
	public int UnlockItemId{get{if(!mIsInit){Init();}return m_UnlockItemId;}set{ m_UnlockItemId=value;}}
	
	private int m_UnlockItemNum;
	/// <summary>
	/// 解锁所需物品数量
	/// </summary>
	public int UnlockItemNum{get{if(!mIsInit){Init();}return m_UnlockItemNum;}set{ m_UnlockItemNum=value;}}
	
	private int m_AttrId;
	/// <summary>
	/// 解锁会累加的属性的id
	/// </summary>
	public int AttrId{get{if(!mIsInit){Init();}return m_AttrId;}set{ m_AttrId=value;}}
	
	private int m_AttrValue;
	/// <summary>
	/// 解锁会累加的属性的值
	/// </summary>
	public int AttrValue{get{if(!mIsInit){Init();}return m_AttrValue;}set{ m_AttrValue=value;}}
	
	private bool mIsInit;
	public void Load(string dataRow)
	{
        //延迟加载
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // The ID is taken from the text before the first tab; a line without a tab makes
            // Substring throw.
            m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_ID=Int32.Parse(items[0]);
		m_UnlockItemId=Int32.Parse(items[1]);
		m_UnlockItemNum=Int32.Parse(items[2]);
		m_AttrId=Int32.Parse(items[3]);
		m_AttrValue=Int32.Parse(items[4]);

        mIsInit = true;

	}

    public int GetId()
    {
	    return ID;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Every column after the ID is parsed with Int32.Parse, so an empty or non-numeric cell throws
    /// FormatException.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_UnlockItemId=Int32.Parse(items[1]);
        m_UnlockItemNum=Int32.Parse(items[2]);
        m_AttrId=Int32.Parse(items[3]);
        m_AttrValue=Int32.Parse(items[4]);
        mIsInit = true;
        // Once the line is parsed it is no longer needed. mIsInit being true keeps Init from
        // running again on the empty string, where items[1] would be out of range.
        dataRow = string.Empty;
    }
}

/// <summary>
/// 仙玉之翼解锁升级
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XianYuZhiYiUnlockLevelUpProvider : DataInstance<Tab_XianYuZhiYiUnlockLevelUp>
{
}

}//end of namespace
