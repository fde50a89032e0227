/*
 * Holds one row of the guide collection boss tip table: an Id, a name and three integer references
 * read from a tab-separated line. Load parses all five columns immediately, or under
 * DataProvider.IsDelayLoad saves the line and parses only the Id. In the delayed case, each getter
 * other than Id calls Init on its first read, which parses the remaining columns and releases the
 * line.
 */
namespace Garrevex
{
/// <summary>
/// 指引采集BOSS提示配置
/// </summary>
public class Tab_GuideCollectBossTips : IDataUnit
{
    /// <summary>
    /// Available without parsing, because Load fills m_Id in both the delayed and the immediate
    /// path.
    /// </summary>
    public int Id
    {
        set
        {
            m_Id = value;
        }

        get
        {
            return m_Id;
        }
    }
    public string Name
    {
        set
        {
            m_Name = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_Name;
        }
    }
    public int BossFakeObjId
    {
        set
        {
            m_BossFakeObjId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_BossFakeObjId;
        }
    }
    public int BossCharModelId
    {
        set
        {
            m_BossCharModelId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_BossCharModelId;
        }
    }
    public int BossTalk
    {
        set
        {
            m_BossTalk = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_BossTalk;
        }
    }

    /// <summary>
    /// In immediate mode, a line with fewer than five fields throws IndexOutOfRangeException, and a
    /// non-numeric cell in columns 0 or 2 to 4 throws FormatException.
    /// </summary>
    public void Load(string dataRow)
    {
        if(DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // The Id is the text before the first tab, so 7 followed by a tab gives IndexOf 1,
            // Substring(0, 1) and Id 7.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        string[] strs = dataRow.Split('\t');
        
        m_Id = int.Parse(strs[0]);//Id
        m_Name = (strs[1]);//名字
        m_BossFakeObjId = int.Parse(strs[2]);//贝壳附加的显示BOSS模型ID
        m_BossCharModelId = int.Parse(strs[3]);//角色模型id
        m_BossTalk = int.Parse(strs[4]);//提示的段落内容
        mIsInit = true;
    }

    public int GetId()
    {
        return Id;
    }
    
    /// <summary>
    /// Parses columns 1 to 4 in the same order as Load, so both loading modes give the same field
    /// values.
    /// </summary>
    private void Init()
    {
        string[] strs = dataRow.Split('\t');
        
        m_Name = (strs[1]);//名字
        m_BossFakeObjId = int.Parse(strs[2]);//贝壳附加的显示BOSS模型ID
        m_BossCharModelId = int.Parse(strs[3]);//角色模型id
        m_BossTalk = int.Parse(strs[4]);//提示的段落内容
        mIsInit = true;
        // Releases the saved line once all fields are parsed.
        dataRow = string.Empty;
    }
    
    private int m_Id;
    private string  m_Name;
    private int m_BossFakeObjId;
    private int m_BossCharModelId;
    private int m_BossTalk;

    
    private string dataRow = string.Empty;
    private bool mIsInit;
} 

/// <summary>
/// 指引采集BOSS提示配置数据提供者
/// </summary>
public class Tab_GuideCollectBossTipsProvider : DataInstance<Tab_GuideCollectBossTips>
{

}
}
