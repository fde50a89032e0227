/*
 * Holds one row of a tab-separated team task node table and exposes each column as a typed
 * property. Load receives the raw line. When DataProvider.IsDelayLoad is set, it keeps the text
 * and parses only the leading Id; otherwise it parses all 50 columns at once. Every property
 * except Id checks mIsInit and, on its first read, runs Init to parse the saved line, which is
 * then released. GetId exposes the Id without triggering any parsing, and the static Instance
 * forwards to the generic DataInstance for this type.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
/// <summary>
/// 团队任务节点数据
/// </summary>
public class Tab_GroupPoint : IDataUnit
{
    /// <summary>
    /// Forwards to the static Instance of DataInstance&lt;Tab_GroupPoint&gt;, the same generic base
    /// Tab_GroupPointProvider derives from, so callers can reach the table through the row type
    /// itself.
    /// </summary>
    public static DataInstance<Tab_GroupPoint> Instance
    {
        get { return DataInstance<Tab_GroupPoint>.Instance; }
    }

    /// <summary>
    /// The key column. Unlike every other property, its getter never calls Init, because Load fills
    /// m_Id in both the delayed and the immediate path.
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

        // This getter and all those below it parse the saved line on their first read when loading
        // was delayed. After that, mIsInit is true and the field is returned directly, so Split
        // runs once per row rather than once per property.
        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_Name;
        }
    }
    public string FlowText
    {
        set
        {
            m_FlowText = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_FlowText;
        }
    }
    public int CharModelID
    {
        set
        {
            m_CharModelID = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_CharModelID;
        }
    }
    public int Type
    {
        set
        {
            m_Type = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_Type;
        }
    }
    /// <summary>
    /// True only when column 5 upper-cases to TRUE, such as true or True; any other text, such as 1
    /// or yes, yields false.
    /// </summary>
    public bool IsOnlyClient
    {
        set
        {
            m_IsOnlyClient = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_IsOnlyClient;
        }
    }
    public int NotifyId
    {
        set
        {
            m_NotifyId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_NotifyId;
        }
    }
    public int Area
    {
        set
        {
            m_Area = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_Area;
        }
    }
    public int CollectTime
    {
        set
        {
            m_CollectTime = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_CollectTime;
        }
    }
    public int RespawnTime
    {
        set
        {
            m_RespawnTime = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_RespawnTime;
        }
    }
    public int LiveTime
    {
        set
        {
            m_LiveTime = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_LiveTime;
        }
    }
    public bool IsDelete
    {
        set
        {
            m_IsDelete = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_IsDelete;
        }
    }
    public int InitAnimId
    {
        set
        {
            m_InitAnimId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_InitAnimId;
        }
    }
    public int FinishAnimId
    {
        set
        {
            m_FinishAnimId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_FinishAnimId;
        }
    }
    public int SelfEffectId
    {
        set
        {
            m_SelfEffectId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_SelfEffectId;
        }
    }
    public int PlayerKZEffectId
    {
        set
        {
            m_PlayerKZEffectId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_PlayerKZEffectId;
        }
    }
    public int PlayerHLEffectId
    {
        set
        {
            m_PlayerHLEffectId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_PlayerHLEffectId;
        }
    }
    public int PlayerCKEffectId
    {
        set
        {
            m_PlayerCKEffectId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_PlayerCKEffectId;
        }
    }
    public int PlayerYJEffectId
    {
        set
        {
            m_PlayerYJEffectId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_PlayerYJEffectId;
        }
    }
    public string IconPath
    {
        set
        {
            m_IconPath = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_IconPath;
        }
    }
    public int subtype
    {
        set
        {
            m_subtype = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_subtype;
        }
    }
    /// <summary>
    /// Holds the six behaviour parameters from columns 21 to 26 in column order, so ParamList[0] is
    /// column 21 and ParamList[5] is column 26. Parsing appends to the list made by the field
    /// initializer rather than replacing it.
    /// </summary>
    public List<int> ParamList
    {
        set
        {
            m_ParamList = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_ParamList;
        }
    }
    public bool IsNeedClick
    {
        set
        {
            m_IsNeedClick = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_IsNeedClick;
        }
    }
    public int buffId
    {
        set
        {
            m_buffId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_buffId;
        }
    }
    public bool IsRespawn
    {
        set
        {
            m_IsRespawn = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_IsRespawn;
        }
    }
    public int DefaultEffectID
    {
        set
        {
            m_DefaultEffectID = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_DefaultEffectID;
        }
    }
    public int FinishedEffectID
    {
        set
        {
            m_FinishedEffectID = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_FinishedEffectID;
        }
    }
    public int LimitNum
    {
        set
        {
            m_LimitNum = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_LimitNum;
        }
    }
    public int LimitType
    {
        set
        {
            m_LimitType = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_LimitType;
        }
    }
    public int LimitIndex
    {
        set
        {
            m_LimitIndex = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_LimitIndex;
        }
    }
    public int LimitDict
    {
        set
        {
            m_LimitDict = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_LimitDict;
        }
    }
    public int ProgressBase
    {
        set
        {
            m_ProgressBase = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_ProgressBase;
        }
    }
    public int DelDict
    {
        set
        {
            m_DelDict = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_DelDict;
        }
    }
    /// <summary>
    /// Parsed from column 38 with the invariant culture, so a cell such as 1.5 reads as 1.5 even
    /// where the local decimal separator is a comma.
    /// </summary>
    public float Height
    {
        set
        {
            m_Height = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_Height;
        }
    }
    public int PStrId
    {
        set
        {
            m_PStrId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_PStrId;
        }
    }
    /// <summary>
    /// Column 40, parsed as a float under the same invariant-culture rule as Height.
    /// </summary>
    public float PLifeTime
    {
        set
        {
            m_PLifeTime = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_PLifeTime;
        }
    }
    /// <summary>
    /// Column 41, following the same upper-case TRUE test as the other bool columns.
    /// </summary>
    public bool PShowInChat
    {
        set
        {
            m_PShowInChat = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_PShowInChat;
        }
    }
    public bool IsShowNameBoard
    {
        set
        {
            m_IsShowNameBoard = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_IsShowNameBoard;
        }
    }
    public int PlayerInBloodEffect
    {
        set
        {
            m_PlayerInBloodEffect = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_PlayerInBloodEffect;
        }
    }
    public int AchieveAnimId
    {
        set
        {
            m_AchieveAnimId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_AchieveAnimId;
        }
    }
    public bool AchieveEffect
    {
        set
        {
            m_AchieveEffect = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_AchieveEffect;
        }
    }
    public int MissionId
    {
        set
        {
            m_MissionId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_MissionId;
        }
    }
    public int ModelEffectId
    {
        set
        {
            m_ModelEffectId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_ModelEffectId;
        }
    }
    /// <summary>
    /// Column 48, the last of the three float columns, also parsed with the invariant culture.
    /// </summary>
    public float StopRange
    {
        set
        {
            m_StopRange = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_StopRange;
        }
    }
    /// <summary>
    /// Column 49 is the last one read, so a line must hold at least 50 tab-separated fields or
    /// parsing throws IndexOutOfRangeException.
    /// </summary>
    public int SoundId
    {
        set
        {
            m_SoundId = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_SoundId;
        }
    }

    /// <summary>
    /// Fills this row from one tab-separated table line. In delayed mode it saves the line for Init
    /// and parses only the Id. Otherwise it parses every column here and marks the row initialized,
    /// so later getters never reach Init. Malformed numbers throw FormatException from int.Parse or
    /// float.Parse.
    /// </summary>
    public void Load(string dataRow)
    {
        if(DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // The Id is the text before the first tab: for a line starting 1203 followed by a tab,
            // IndexOf returns 4 and Substring(0, 4) gives 1203. A line with no tab makes IndexOf
            // return -1, and Substring then throws ArgumentOutOfRangeException.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            // Returning here leaves mIsInit false, which is what makes the first property read
            // call Init.
            return;
        }

        // Immediate path. Split keeps empty fields, so column positions stay fixed even when a
        // cell holds no text.
        string[] strs = dataRow.Split('\t');
        
        // Column 0 is parsed again here because the delayed shortcut above was skipped.
        m_Id = int.Parse(strs[0]);//Id
        m_Name = (strs[1]);//名称
        m_FlowText = (strs[2]);//流程文本
        m_CharModelID = int.Parse(strs[3]);//关联NPC模型ID
        m_Type = int.Parse(strs[4]);//节点类型
        // Every bool column uses this test: only text that upper-cases to TRUE gives true.
        m_IsOnlyClient = (strs[5].ToUpper().Equals("TRUE") ? true : false);//是否单机玩法
        m_NotifyId = int.Parse(strs[6]);//通知描述
        m_Area = int.Parse(strs[7]);//搜刮区域
        m_CollectTime = int.Parse(strs[8]);//采集时间
        m_RespawnTime = int.Parse(strs[9]);//节点刷新时间
        m_LiveTime = int.Parse(strs[10]);//节点存活时间
        m_IsDelete = (strs[11].ToUpper().Equals("TRUE") ? true : false);//节点是否删除
        m_InitAnimId = int.Parse(strs[12]);//节点初始动作
        m_FinishAnimId = int.Parse(strs[13]);//节点完成动作
        m_SelfEffectId = int.Parse(strs[14]);//节点本身激活特效（表现场景） 
        m_PlayerKZEffectId = int.Parse(strs[15]);//自己身上的目标点buff效果（防止自己寻路失败） 
        m_PlayerHLEffectId = int.Parse(strs[16]);//身边玩家身上的目标点buff效果（护送，检测）
        m_PlayerCKEffectId = int.Parse(strs[17]);//第三方玩家的目标点buff效果(采集找线索）
        m_PlayerYJEffectId = int.Parse(strs[18]);//身边玩家的目标点buff效果（引诱）
        m_IconPath = (strs[19]);//任务图标路径
        m_subtype = int.Parse(strs[20]);//节点子类型
        // Six consecutive columns feed ParamList through Add. The list is never cleared, so it
        // gains six more entries each time this code runs.
        m_ParamList.Add(int.Parse(strs[21]));//行为参数1
        m_ParamList.Add(int.Parse(strs[22]));//行为参数2
        m_ParamList.Add(int.Parse(strs[23]));//行为参数3
        m_ParamList.Add(int.Parse(strs[24]));//行为参数4
        m_ParamList.Add(int.Parse(strs[25]));//行为参数5
        m_ParamList.Add(int.Parse(strs[26]));//行为参数6
        m_IsNeedClick = (strs[27].ToUpper().Equals("TRUE") ? true : false);//是否需要点击完成
        m_buffId = int.Parse(strs[28]);//完成后获得的buff
        m_IsRespawn = (strs[29].ToUpper().Equals("TRUE") ? true : false);//节点是否刷新
        m_DefaultEffectID = int.Parse(strs[30]);//节点未激活特效（表现场景2，客户端自动生成）
        m_FinishedEffectID = int.Parse(strs[31]);//本地播放的完成特效
        m_LimitNum = int.Parse(strs[32]);//限时总时长
        m_LimitType = int.Parse(strs[33]);//限时类型
        m_LimitIndex = int.Parse(strs[34]);//限时持续X个节点
        m_LimitDict = int.Parse(strs[35]);//限时词典
        m_ProgressBase = int.Parse(strs[36]);//完成基础值
        m_DelDict = int.Parse(strs[37]);//删除条件字典
        // Floats use the invariant culture, so a dot is the decimal separator regardless of the
        // device locale.
        m_Height = float.Parse(strs[38], CultureInfo.InvariantCulture);//头顶对话文本显示用的高度
        m_PStrId = int.Parse(strs[39]);//头顶对话文本段落ID1-XXXX
        m_PLifeTime = float.Parse(strs[40], CultureInfo.InvariantCulture);//头顶对话文本存活时间
        m_PShowInChat = (strs[41].ToUpper().Equals("TRUE") ? true : false);//是否显示在聊天框
        m_IsShowNameBoard = (strs[42].ToUpper().Equals("TRUE") ? true : false);//是否船头名片
        m_PlayerInBloodEffect = int.Parse(strs[43]);//玩家完成效果1
        m_AchieveAnimId = int.Parse(strs[44]);//完成时间动作
        m_AchieveEffect = (strs[45].ToUpper().Equals("TRUE") ? true : false);//是否应用成就特效
        m_MissionId = int.Parse(strs[46]);//关联流程子任务ID
        m_ModelEffectId = int.Parse(strs[47]);//关联模型特效
        m_StopRange = float.Parse(strs[48], CultureInfo.InvariantCulture);//接收范围无法行动区域
        m_SoundId = int.Parse(strs[49]);//静态音效播放
        // Set only after every column has parsed; if any Parse throws, the flag stays false.
        mIsInit = true;
    }

    /// <summary>
    /// Returns Id through the property, which never parses, so the call stays cheap for rows still
    /// in delayed form.
    /// </summary>
    public int GetId()
    {
        return Id;
    }
    
    /// <summary>
    /// Parses columns 1 to 49 from the line Load saved in delayed mode. Column 0 is skipped because
    /// Load already stored the Id. It runs from whichever getter is read first and must match the
    /// immediate path of Load column for column, or the two modes would produce different values.
    /// </summary>
    private void Init()
    {
        // Depends on dataRow still holding the line from Load; this is the only place a delayed
        // row's columns are split.
        string[] strs = dataRow.Split('\t');
        
        m_Name = (strs[1]);//名称
        m_FlowText = (strs[2]);//流程文本
        m_CharModelID = int.Parse(strs[3]);//关联NPC模型ID
        m_Type = int.Parse(strs[4]);//节点类型
        m_IsOnlyClient = (strs[5].ToUpper().Equals("TRUE") ? true : false);//是否单机玩法
        m_NotifyId = int.Parse(strs[6]);//通知描述
        m_Area = int.Parse(strs[7]);//搜刮区域
        m_CollectTime = int.Parse(strs[8]);//采集时间
        m_RespawnTime = int.Parse(strs[9]);//节点刷新时间
        m_LiveTime = int.Parse(strs[10]);//节点存活时间
        m_IsDelete = (strs[11].ToUpper().Equals("TRUE") ? true : false);//节点是否删除
        m_InitAnimId = int.Parse(strs[12]);//节点初始动作
        m_FinishAnimId = int.Parse(strs[13]);//节点完成动作
        m_SelfEffectId = int.Parse(strs[14]);//节点本身激活特效（表现场景） 
        m_PlayerKZEffectId = int.Parse(strs[15]);//自己身上的目标点buff效果（防止自己寻路失败） 
        m_PlayerHLEffectId = int.Parse(strs[16]);//身边玩家身上的目标点buff效果（护送，检测）
        m_PlayerCKEffectId = int.Parse(strs[17]);//第三方玩家的目标点buff效果(采集找线索）
        m_PlayerYJEffectId = int.Parse(strs[18]);//身边玩家的目标点buff效果（引诱）
        m_IconPath = (strs[19]);//任务图标路径
        m_subtype = int.Parse(strs[20]);//节点子类型
        // Appended in the same order as in Load, so ParamList indices match between delayed and
        // immediate loading.
        m_ParamList.Add(int.Parse(strs[21]));//行为参数1
        m_ParamList.Add(int.Parse(strs[22]));//行为参数2
        m_ParamList.Add(int.Parse(strs[23]));//行为参数3
        m_ParamList.Add(int.Parse(strs[24]));//行为参数4
        m_ParamList.Add(int.Parse(strs[25]));//行为参数5
        m_ParamList.Add(int.Parse(strs[26]));//行为参数6
        m_IsNeedClick = (strs[27].ToUpper().Equals("TRUE") ? true : false);//是否需要点击完成
        m_buffId = int.Parse(strs[28]);//完成后获得的buff
        m_IsRespawn = (strs[29].ToUpper().Equals("TRUE") ? true : false);//节点是否刷新
        m_DefaultEffectID = int.Parse(strs[30]);//节点未激活特效（表现场景2，客户端自动生成）
        m_FinishedEffectID = int.Parse(strs[31]);//本地播放的完成特效
        m_LimitNum = int.Parse(strs[32]);//限时总时长
        m_LimitType = int.Parse(strs[33]);//限时类型
        m_LimitIndex = int.Parse(strs[34]);//限时持续X个节点
        m_LimitDict = int.Parse(strs[35]);//限时词典
        m_ProgressBase = int.Parse(strs[36]);//完成基础值
        m_DelDict = int.Parse(strs[37]);//删除条件字典
        // Same invariant-culture float parsing as Load, keeping both modes identical.
        m_Height = float.Parse(strs[38], CultureInfo.InvariantCulture);//头顶对话文本显示用的高度
        m_PStrId = int.Parse(strs[39]);//头顶对话文本段落ID1-XXXX
        m_PLifeTime = float.Parse(strs[40], CultureInfo.InvariantCulture);//头顶对话文本存活时间
        m_PShowInChat = (strs[41].ToUpper().Equals("TRUE") ? true : false);//是否显示在聊天框
        m_IsShowNameBoard = (strs[42].ToUpper().Equals("TRUE") ? true : false);//是否船头名片
        m_PlayerInBloodEffect = int.Parse(strs[43]);//玩家完成效果1
        m_AchieveAnimId = int.Parse(strs[44]);//完成时间动作
        m_AchieveEffect = (strs[45].ToUpper().Equals("TRUE") ? true : false);//是否应用成就特效
        m_MissionId = int.Parse(strs[46]);//关联流程子任务ID
        m_ModelEffectId = int.Parse(strs[47]);//关联模型特效
        m_StopRange = float.Parse(strs[48], CultureInfo.InvariantCulture);//接收范围无法行动区域
        m_SoundId = int.Parse(strs[49]);//静态音效播放
        // Once this flag is set, getters stop calling Init, so the cleared dataRow is never split
        // again.
        mIsInit = true;
        // Drops the reference to the raw line now that every field holds its parsed value.
        dataRow = string.Empty;
    }
    
    /// <summary>
    /// Backing fields filled by Load or Init. Each property setter writes here directly and leaves
    /// mIsInit unchanged.
    /// </summary>
    private int m_Id;
    private string  m_Name;
    private string  m_FlowText;
    private int m_CharModelID;
    private int m_Type;
    private bool m_IsOnlyClient;
    private int m_NotifyId;
    private int m_Area;
    private int m_CollectTime;
    private int m_RespawnTime;
    private int m_LiveTime;
    private bool m_IsDelete;
    private int m_InitAnimId;
    private int m_FinishAnimId;
    private int m_SelfEffectId;
    private int m_PlayerKZEffectId;
    private int m_PlayerHLEffectId;
    private int m_PlayerCKEffectId;
    private int m_PlayerYJEffectId;
    private string  m_IconPath;
    private int m_subtype;
    /// <summary>
    /// Created with the instance so Load and Init can append to it without first allocating a list.
    /// </summary>
    private List<int>  m_ParamList = new List<int> ();
    private bool m_IsNeedClick;
    private int m_buffId;
    private bool m_IsRespawn;
    private int m_DefaultEffectID;
    private int m_FinishedEffectID;
    private int m_LimitNum;
    private int m_LimitType;
    private int m_LimitIndex;
    private int m_LimitDict;
    private int m_ProgressBase;
    private int m_DelDict;
    private float m_Height;
    private int m_PStrId;
    private float m_PLifeTime;
    private bool m_PShowInChat;
    private bool m_IsShowNameBoard;
    private int m_PlayerInBloodEffect;
    private int m_AchieveAnimId;
    private bool m_AchieveEffect;
    private int m_MissionId;
    private int m_ModelEffectId;
    private float m_StopRange;
    private int m_SoundId;

    
    /// <summary>
    /// Raw table line, kept only between a delayed Load and the first Init; the immediate path
    /// never assigns it.
    /// </summary>
    private string dataRow = string.Empty;
    /// <summary>
    /// False until a full parse completes. Every getter except Id tests it to decide whether to
    /// call Init.
    /// </summary>
    private bool mIsInit;
} 

/// <summary>
/// 团队任务节点数据数据提供者
/// </summary>
public class Tab_GroupPointProvider : DataInstance<Tab_GroupPoint>
{

}
}
