/*
 * Parses one row of three tab-separated integer columns: Id, unlock level, and passive skill ID.
 * Load parses all three at once, or, in delayed mode, parses Id and saves the line. The first read
 * of UnLockLevel or PassiveSkillId then calls Init to parse the other two.
 */
using System;

namespace Garrevex
{//begin for namespace

/// <summary>
/// XX转被动技能
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunTeZhiPassiveSkill : IDataUnit
{
    private int m_Id;
	/// <summary>
	/// ID
	/// </summary>
	public int Id{get{return m_Id;}set{m_Id=value;}}
	
	private int m_UnLockLevel;
	/// <summary>
	/// 解锁等级
	/// </summary>
	public int UnLockLevel{get{if(!mIsInit){Init();}return m_UnLockLevel;}set{ m_UnLockLevel=value;}}
	
	private int m_PassiveSkillId;
	/// <summary>
	/// 特性被动技能id
	/// </summary>
	public int PassiveSkillId{get{if(!mIsInit){Init();}return m_PassiveSkillId;}set{ m_PassiveSkillId=value;}}
	
	private bool mIsInit;
	/// <summary>
	/// In delayed mode only Id is parsed and the rest of the line is kept in dataRow.
	/// </summary>
	public void Load(string dataRow)
	{
        //延迟加载
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        var items = dataRow.Split('\t');

		m_Id=Int32.Parse(items[0]);
		m_UnLockLevel=Int32.Parse(items[1]);
		m_PassiveSkillId=Int32.Parse(items[2]);

        mIsInit = true;

	}

    public int GetId()
    {
	    return Id;
    }

    string dataRow = string.Empty;
    /// <summary>
    /// Reads only columns 1 and 2, then sets mIsInit and empties dataRow so that later reads return
    /// the stored fields.
    /// </summary>
    void Init()
    {
        var items = dataRow.Split('\t');

        m_UnLockLevel=Int32.Parse(items[1]);
        m_PassiveSkillId=Int32.Parse(items[2]);
        mIsInit = true;
        dataRow = string.Empty;
    }
}

/// <summary>
/// XX转被动技能
/// NOTE: 自动化工具生成,请勿修改
/// </summary>
public class Tab_XingHunTeZhiPassiveSkillProvider : DataInstance<Tab_XingHunTeZhiPassiveSkill>
{
}

}//end of namespace
