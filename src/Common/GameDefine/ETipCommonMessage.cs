namespace Games.GlobeDefine
{
    public enum ETipCommonMessage
    {
        ShowGuildCommon = 0,
        HaveApplication = 1,
    }
}
