/*
 * Works out a player's progress toward one kind of strengthen goal. InitAnalyze collects the
 * Tab_StrengthenBase rows whose UseLogic equals the logic id into a pooled list, sorts it by
 * GoalNum then ID, and takes the first row's icon. GetCurRate in the base only clears the previous
 * result. SetCurRate measures a current value against CurStrengthenBaseData: it builds the
 * "current/goal" text, marks whether that goal is reached and whether every goal is, and returns
 * the goal's description text. Release returns the list to the pool, so DataList is null until
 * InitAnalyze runs again.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using Games.GlobeDefine;

/// <summary>
/// 神王之路目标分析的基类：每个子类对应 Tab_StrengthenBase.UseLogic 的一种逻辑，
/// 算出玩家当前的进度并给出目标的描述。
/// </summary>
public class AnalyzeLogic
{
    /// <summary>
    /// 本逻辑的所有目标，按 GoalNum 从小到大
    /// </summary>
    public List<Tab_StrengthenBase> DataList;

    /// <summary>
    /// 当前分析的目标
    /// </summary>
    public Tab_StrengthenBase CurStrengthenBaseData;

    /// <summary>
    /// 当前进度值
    /// </summary>
    public int CurRate;

    /// <summary>
    /// 进度文字，如 "3/5"
    /// </summary>
    public string StrProgress = string.Empty;

    /// <summary>
    /// 当前目标已达成
    /// </summary>
    public bool ProgressFull;

    /// <summary>
    /// 本逻辑的所有目标都已达成
    /// </summary>
    public bool IsFull;

    /// <summary>
    /// 图标，取第一个目标的图标
    /// </summary>
    public string Icon = string.Empty;

    /// <summary>
    /// Set only by InitAnalyze. Until then it holds the enum's default value, and
    /// AnalyzeManager.AddLogic would store the logic under that key.
    /// </summary>
    private EAnalyzeLogiceId m_LogicId;
    public EAnalyzeLogiceId LogicId
    {
        get { return m_LogicId; }
    }

    /// <summary>
    /// 本逻辑是否已开放
    /// </summary>
    public virtual bool Opened
    {
        get { return true; }
    }

    /// <summary>
    /// 收集 UseLogic 为 eId 的目标并排序
    /// </summary>
    protected void InitAnalyze(EAnalyzeLogiceId eId)
    {
        m_LogicId = eId;
        IsFull = false;
        // The list comes from MyListPool, and Release hands it back there.
        DataList = MyListPool<Tab_StrengthenBase>.Get();
        List<Tab_StrengthenBase> allData = DataInstance<Tab_StrengthenBase>.Instance.ListData;
        // With no table data the list stays empty and Icon keeps its empty string.
        if (allData != null)
        {
            for (int i = 0; i < allData.Count; i++)
            {
                if (allData[i].UseLogic == (int)eId)
                {
                    DataList.Add(allData[i]);
                }
            }
        }
        if (DataList.Count > 0)
        {
            // SetCurRate counts reached goals from the front and stops at the first goal it
            // misses, so this ascending order is required.
            DataList.Sort(new AnalyzeSortCompare());
            Icon = DataList[0].Icon;
        }
    }

    /// <summary>
    /// 放回目标列表（管理器重建逻辑时调用）
    /// </summary>
    public void Release()
    {
        // DataList is set to null after it is recycled, so SetCurRate then skips the all-goals
        // count and leaves IsFull unchanged.
        MyListPool<Tab_StrengthenBase>.Recycle(DataList);
        DataList = null;
    }

    /// <summary>
    /// 获取当前分析的数值；子类先调用基类清空上次的结果
    /// </summary>
    public virtual string GetCurRate(Tab_StrengthenBase vTargetBase = null)
    {
        // Reset first so that fields from the last analysis do not carry over when no goal is set
        // afterwards.
        CurRate = 0;
        StrProgress = string.Empty;
        ProgressFull = false;
        IsFull = false;
        return string.Empty;
    }

    /// <summary>
    /// 按当前值 nCurNum 与 CurStrengthenBaseData 的 GoalNum 设置进度，
    /// 返回目标描述（strGoal 填入描述）
    /// </summary>
    protected string SetCurRate(int nCurNum, string strGoal)
    {
        CurRate = nCurNum;
        // With no target goal, only CurRate is stored and the other result fields keep their reset
        // values.
        if (CurStrengthenBaseData == null)
        {
            return string.Empty;
        }

        StringBuilder curProgressBuilder = MyStrBuilder.Get();
        curProgressBuilder.Append(nCurNum);
        curProgressBuilder.Append("/");
        curProgressBuilder.Append(CurStrengthenBaseData.GoalNum);
        StrProgress = curProgressBuilder.ToString();
        MyStrBuilder.Recycle(curProgressBuilder);
        // With nCurNum 3 and GoalNum 5, StrProgress becomes "3/5" and ProgressFull is false.
        ProgressFull = nCurNum >= CurStrengthenBaseData.GoalNum;

        int nAchieveCount = 0;
        if (DataList != null)
        {
            // Counts the goals at the front of the list whose GoalNum is at most CurRate. With
            // goals 1, 3, 5 and CurRate 3, the count is 2 and IsFull stays false. With CurRate 5
            // the count reaches 3 and IsFull becomes true.
            for (int i = 0; i < DataList.Count; i++)
            {
                if (DataList[i].GoalNum > CurRate)
                {
                    break;
                }
                nAchieveCount = nAchieveCount + 1;
            }
            // This only ever sets IsFull to true. An empty DataList gives 0 == 0 and counts as
            // full.
            if (nAchieveCount == DataList.Count)
            {
                IsFull = true;
            }
        }

        // strGoal is filled into the text looked up by StrDictID.
        return StrDictionary.GetClientDictionaryString(CurStrengthenBaseData.StrDictID, strGoal);
    }

    /// <summary>
    /// 是否完成了（所有目标都已达成）
    /// </summary>
    public virtual bool IsDone()
    {
        // Reflects the last SetCurRate call, or false after the base reset or InitAnalyze.
        return IsFull;
    }
}
