public enum EWindowTitleCommonString
{
    // The prayer shop's (808) own window: its title bar closes that window.
    ActivityPray = 808,
}
