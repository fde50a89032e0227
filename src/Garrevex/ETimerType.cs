/*
 * One member, ETT_ArtifactResolve, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ETimerType
    {
        ETT_ArtifactResolve = 0,
    }
}
