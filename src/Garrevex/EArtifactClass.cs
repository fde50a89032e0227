/*
 * Declared out of numeric order; no member is 0, so default(EArtifactClass) has no name.
 */
namespace Garrevex
{
    public enum EArtifactClass
    {
        ShenBing = 2,
        MoShu = 3,
        ZhaoMo = 5,
        ChangGe = 4,
        ShenQi = 1,
    }
}
