/*
 * A single stage member, Star1, at 0, which is the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum XingYuTuStageType
    {
        Star1 = 0,
    }
}
