/// <summary>
/// Tab_ActivityBase ids of activities checked with ActivityUtils.IsActivityTime.
/// </summary>
public enum ACTIVITYTYPE
{
    ACTIVITYTYPE_YOUXIANGHUITU = 0,
}
