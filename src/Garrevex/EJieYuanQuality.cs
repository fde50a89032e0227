/*
 * Two qualities: gold is 0 and multi is 1.
 */
namespace Garrevex
{
    public enum EJieYuanQuality
    {
        JieYuanQuality_Gold = 0,
        JieYuanQuality_Multi = 1,
    }
}
