public enum UIFuctionDefine
{
    UIFUNCTION_STARSOUL_TUNSHI = 0,
    UIFUNCTION_PrivilegeState = 1,
}
