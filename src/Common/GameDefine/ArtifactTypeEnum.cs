/*
 * Five artifact type values, one to five, declared out of numeric order.
 */
namespace Games.GlobeDefine
{
    public enum ArtifactTypeEnum
    {
        ShenBing = 2,
        ZhuShen = 5,
        WangQuan = 3,
        WangZhe = 4,
        ShenQi = 1,
    }
}
