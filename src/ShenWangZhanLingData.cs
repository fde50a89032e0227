using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The two battle passes (无双战令 and 神王战令) of the player: for each, the buy date (empty while it
/// is not bought) and the reward state of each day (0 not reached, 1 claimable, 2 claimed), as the
/// login data's WELTATROWuShuangZhanLingData carries them. IsOpenUI notes that the pass screen was
/// opened this session, which clears its first-time red point.
/// </summary>
public class ShenWangZhanLingData
{
    public const int StateNotReached = 0;
    public const int StateClaimable = 1;
    public const int StateClaimed = 2;

    public bool IsOpenUI;
    public string WuShuangBuyDate = string.Empty;
    public string ShenWangBuyDate = string.Empty;
    public List<int> WuShuangStateList = new List<int>();
    public List<int> ShenWangStateList = new List<int>();

    public bool IsUnLockWuShuangZhanLing()
    {
        return !string.IsNullOrEmpty(WuShuangBuyDate);
    }

    public bool IsUnLockShenWangZhanLing()
    {
        return !string.IsNullOrEmpty(ShenWangBuyDate);
    }

    /// <summary>
    /// The day of the 无双 pass the player has reached (1 for the first day): the days whose reward is
    /// reached, claimable or claimed; 0 while the pass is not bought.
    /// </summary>
    public int GetWuShuangCurDays()
    {
        if (!IsUnLockWuShuangZhanLing())
        {
            return 0;
        }
        int days = 0;
        for (int i = 0; i < WuShuangStateList.Count; i++)
        {
            if (WuShuangStateList[i] != StateNotReached)
            {
                days = i + 1;
            }
        }
        return days;
    }

    /// <summary>
    /// The menu entry shows until both passes are bought and every day of both is claimed.
    /// </summary>
    public bool IsShowZhanLingMenu()
    {
        if (!IsUnLockWuShuangZhanLing() || !IsUnLockShenWangZhanLing())
        {
            return true;
        }
        return !IsAllClaimed(WuShuangStateList) || !IsAllClaimed(ShenWangStateList);
    }

    /// <summary>
    /// Red point: the screen was not opened yet this session, or a bought pass has a day to claim.
    /// </summary>
    public bool CanShowZhanLingRedPoint()
    {
        if (!IsShowZhanLingMenu())
        {
            return false;
        }
        if (!IsOpenUI)
        {
            return true;
        }
        if (IsUnLockWuShuangZhanLing() && HasClaimable(WuShuangStateList))
        {
            return true;
        }
        return IsUnLockShenWangZhanLing() && HasClaimable(ShenWangStateList);
    }

    private static bool HasClaimable(List<int> stateList)
    {
        for (int i = 0; i < stateList.Count; i++)
        {
            if (stateList[i] == StateClaimable)
            {
                return true;
            }
        }
        return false;
    }

    private static bool IsAllClaimed(List<int> stateList)
    {
        if (stateList.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < stateList.Count; i++)
        {
            if (stateList[i] < StateClaimed)
            {
                return false;
            }
        }
        return true;
    }
}
