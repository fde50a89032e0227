/*
 * Holds one row of the guide collection task base table: an Id, a name and two integer columns
 * read from a tab-separated line. Load parses all four columns at once, or under
 * DataProvider.IsDelayLoad saves the line and parses only the Id. In the delayed case, the first
 * read of any other property runs Init to parse the rest.
 */
namespace Garrevex
{
/// <summary>
/// 指引采集任务基础配置
/// </summary>
public class Tab_GuideCollectBase : IDataUnit
{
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
    public int AddPointNum
    {
        set
        {
            m_AddPointNum = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_AddPointNum;
        }
    }
    public int CombatProbability
    {
        set
        {
            m_CombatProbability = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_CombatProbability;
        }
    }

    /// <summary>
    /// Needs at least four tab-separated fields in immediate mode; int.Parse throws FormatException
    /// on non-numeric cells.
    /// </summary>
    public void Load(string dataRow)
    {
        if(DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // For a line starting 42 and a tab, IndexOf finds the tab at 2 and Substring(0, 2)
            // yields 42.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        string[] strs = dataRow.Split('\t');
        
        m_Id = int.Parse(strs[0]);//Id
        m_Name = (strs[1]);//名字
        m_AddPointNum = int.Parse(strs[2]);//增加活跃度
        m_CombatProbability = int.Parse(strs[3]);//战斗触发概率
        mIsInit = true;
    }

    public int GetId()
    {
        return Id;
    }
    
    /// <summary>
    /// Reads columns 1 to 3 from the saved line, leaving the Id as Load set it, then sets mIsInit
    /// so this runs once.
    /// </summary>
    private void Init()
    {
        string[] strs = dataRow.Split('\t');
        
        m_Name = (strs[1]);//名字
        m_AddPointNum = int.Parse(strs[2]);//增加活跃度
        m_CombatProbability = int.Parse(strs[3]);//战斗触发概率
        mIsInit = true;
        dataRow = string.Empty;
    }
    
    private int m_Id;
    private string  m_Name;
    private int m_AddPointNum;
    private int m_CombatProbability;

    
    private string dataRow = string.Empty;
    private bool mIsInit;
} 

/// <summary>
/// 指引采集任务基础配置数据提供者
/// </summary>
public class Tab_GuideCollectBaseProvider : DataInstance<Tab_GuideCollectBase>
{

}
}
