/*
 * Holds the worn activity avatar's level, experience and current and previous ids. It checks
 * unlock and level-up against Tab_ActivityShowLevel rows, and every change of the current id
 * copies the old value into OldAvatarId.
 */
using Garrevex;

/// <summary>
/// 外部调用
/// </summary>
public class ActivityAvatarData
{
    private int m_CurActiveActivityAvatarId;

    /// <summary>
    /// 当前活动头像等级
    /// </summary>
    public int ActivityAvatarLevel { get; set; }

    /// <summary>
    /// 当前活动头像经验
    /// </summary>
    public int ActivityAvatarExp { get; set; }

    /// <summary>
    /// 当前活动头像旧Id
    /// </summary>
    public int OldAvatarId { get; set; }

    /// <summary>
    /// 当前正在佩戴的活动头像Id
    /// </summary>
    public int CurActiveActivityAvatarId
    {
        get
        {
            return m_CurActiveActivityAvatarId;
        }
        set
        {
            // The setter always records the previous id before replacing it.
            OldAvatarId = m_CurActiveActivityAvatarId;
            m_CurActiveActivityAvatarId = value;
        }
    }

    /// <summary>
    /// 清空活动头像数据
    /// </summary>
    public void Clear()
    {
        ActivityAvatarLevel = 0;
        ActivityAvatarExp = 0;
        // Going through the setter copies the old id into OldAvatarId, so the next line must run
        // afterwards to reset it to -1.
        CurActiveActivityAvatarId = -1;
        OldAvatarId = -1;
    }

    /// <summary>
    /// 活动头像是否满足解锁条件
    /// </summary>
    /// <returns></returns>
    public bool CanUnLock()
    {
        // Unlock needs level 0 and at least the experience of the row with id 0.
        if (ActivityAvatarLevel == 0 && ActivityAvatarExp >= DataInstance<Tab_ActivityShowLevel>.Instance.GetDataById(0).Exp)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 活动头像是否满足升级条件
    /// </summary>
    /// <returns></returns>
    public bool CanLevelUp()
    {
        bool bCanLevelUp = false;

        var dataList = DataInstance<Tab_ActivityShowLevel>.Instance.ListData;
        var lastLevel = dataList.Count - 1;

        // Level 0 is handled by CanUnLock, and the level equal to the row count minus one is
        // treated as the cap.
        if (ActivityAvatarLevel != 0 && ActivityAvatarLevel != lastLevel)
        {
            Tab_ActivityShowLevel levelAbility = null;

            for (int i = 0; i < dataList.Count; i++)
            {
                if (dataList[i].Id == ActivityAvatarLevel + 1)
                {
                    // The loop only checks that a row with Id level+1 exists; the experience
                    // needed comes from the row at list position ActivityAvatarLevel. Example: at
                    // level 2 a row with Id 3 must exist, and dataList[2].Exp is the requirement.
                    levelAbility = dataList[ActivityAvatarLevel];
                    break;
                }
            }

            if (levelAbility != null)
            {
                if (ActivityAvatarExp >= levelAbility.Exp)
                {
                    bCanLevelUp = true;
                }
            }
        }

        return bCanLevelUp;
    }

    public ActivityAvatarData()
    {
    }
}
