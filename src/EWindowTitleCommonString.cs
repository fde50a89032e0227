public enum EWindowTitleCommonString
{
    ActivityPray = 0,
}
