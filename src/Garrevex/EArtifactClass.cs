namespace Garrevex
{
    public enum EArtifactClass
    {
        ShenBing = 0,
        MoShu = 1,
        ZhaoMo = 2,
        ChangGe = 3,
        ShenQi = 4,
    }
}
