namespace Games.GlobeDefine
{
    public enum ArtifactTypeEnum
    {
        ShenBing = 0,
        ZhuShen = 1,
        WangQuan = 2,
        WangZhe = 3,
        ShenQi = 4,
    }
}
