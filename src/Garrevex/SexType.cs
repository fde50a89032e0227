/*
 * Only Boy, at 1; default(SexType), which is 0, has no named member.
 */
namespace Garrevex
{
    public enum SexType
    {
        Boy = 1,
    }
}
