/*
 * Holds one row of the guild activity main panel table: text fields for the name, banner,
 * description and unlock and open conditions, plus integer ids and four float target parameters.
 * Load parses all thirteen columns at once, or under DataProvider.IsDelayLoad saves the
 * tab-separated line and parses only the Id. In the delayed case, the first read of any other
 * property runs Init, which parses columns 1 to 12, sets mIsInit and releases the line, so later
 * reads return the stored fields.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
/// <summary>
/// 公会活跃主界面
/// </summary>
public class Tab_GuildActiveBase : IDataUnit
{
    /// <summary>
    /// Never triggers Init, since Load stores m_Id in both modes.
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
    public string BgSprite
    {
        set
        {
            m_BgSprite = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_BgSprite;
        }
    }
    public string Descript
    {
        set
        {
            m_Descript = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_Descript;
        }
    }
    public int IconItemId
    {
        set
        {
            m_IconItemId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_IconItemId;
        }
    }
    /// <summary>
    /// Kept as the raw cell text with no parsing, as are Name, BgSprite, Descript and OpenType.
    /// </summary>
    public string UnlockType
    {
        set
        {
            m_UnlockType = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_UnlockType;
        }
    }
    public string OpenType
    {
        set
        {
            m_OpenType = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_OpenType;
        }
    }
    public int TargetType
    {
        set
        {
            m_TargetType = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_TargetType;
        }
    }
    /// <summary>
    /// Values are parsed with the invariant culture, so 0.5 in the table reads as 0.5 on any
    /// locale, and a whole number such as 3 comes back as 3.0f.
    /// </summary>
    public List<float> TargetParamList
    {
        set
        {
            m_TargetParamList = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_TargetParamList;
        }
    }
    public int ActivityID
    {
        set
        {
            m_ActivityID = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_ActivityID;
        }
    }

    /// <summary>
    /// In immediate mode the line needs at least thirteen tab-separated fields; numeric cells that
    /// fail int.Parse or float.Parse throw FormatException.
    /// </summary>
    public void Load(string dataRow)
    {
        if(DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // For a line starting 305 and a tab, IndexOf returns 3 and Substring(0, 3) gives Id
            // 305. A line with no tab makes Substring throw ArgumentOutOfRangeException.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        string[] strs = dataRow.Split('\t');
        
        m_Id = int.Parse(strs[0]);//Id
        m_Name = (strs[1]);//活动名称
        m_BgSprite = (strs[2]);//活动Banner图
        m_Descript = (strs[3]);//描述文本
        m_IconItemId = int.Parse(strs[4]);//奖励的图标
        m_UnlockType = (strs[5]);//解锁条件类
        m_OpenType = (strs[6]);//开启条件
        m_TargetType = int.Parse(strs[7]);//目标条件类型
        // Columns 8 to 11 are parsed as floats and always appended,
        // giving TargetParamList exactly four entries.
        m_TargetParamList.Add(float.Parse(strs[8], CultureInfo.InvariantCulture));//目标条件参数1
        m_TargetParamList.Add(float.Parse(strs[9], CultureInfo.InvariantCulture));//目标条件参数2
        m_TargetParamList.Add(float.Parse(strs[10], CultureInfo.InvariantCulture));//目标条件参数3
        m_TargetParamList.Add(float.Parse(strs[11], CultureInfo.InvariantCulture));//目标条件参数4
        m_ActivityID = int.Parse(strs[12]);//关联的活动ID
        // Set only after every column parsed, so getters never call Init on a row loaded in
        // immediate mode.
        mIsInit = true;
    }

    public int GetId()
    {
        return Id;
    }
    
    /// <summary>
    /// Delayed counterpart of Load, covering columns 1 to 12 and skipping the Id already stored.
    /// </summary>
    private void Init()
    {
        string[] strs = dataRow.Split('\t');
        
        m_Name = (strs[1]);//活动名称
        m_BgSprite = (strs[2]);//活动Banner图
        m_Descript = (strs[3]);//描述文本
        m_IconItemId = int.Parse(strs[4]);//奖励的图标
        m_UnlockType = (strs[5]);//解锁条件类
        m_OpenType = (strs[6]);//开启条件
        m_TargetType = int.Parse(strs[7]);//目标条件类型
        // Uses the same float parsing as Load, so delayed and immediate loading fill
        // TargetParamList identically.
        m_TargetParamList.Add(float.Parse(strs[8], CultureInfo.InvariantCulture));//目标条件参数1
        m_TargetParamList.Add(float.Parse(strs[9], CultureInfo.InvariantCulture));//目标条件参数2
        m_TargetParamList.Add(float.Parse(strs[10], CultureInfo.InvariantCulture));//目标条件参数3
        m_TargetParamList.Add(float.Parse(strs[11], CultureInfo.InvariantCulture));//目标条件参数4
        m_ActivityID = int.Parse(strs[12]);//关联的活动ID
        mIsInit = true;
        // Releases the saved line now that every field holds its parsed value.
        dataRow = string.Empty;
    }
    
    private int m_Id;
    private string  m_Name;
    private string  m_BgSprite;
    private string  m_Descript;
    private int m_IconItemId;
    private string  m_UnlockType;
    private string  m_OpenType;
    private int m_TargetType;
    private List<float>  m_TargetParamList = new List<float> ();
    private int m_ActivityID;

    
    /// <summary>
    /// Raw line kept between a delayed Load and the first Init; the immediate path never assigns
    /// it.
    /// </summary>
    private string dataRow = string.Empty;
    private bool mIsInit;
} 

/// <summary>
/// 公会活跃主界面数据提供者
/// </summary>
public class Tab_GuildActiveBaseProvider : DataInstance<Tab_GuildActiveBase>
{

}
}
