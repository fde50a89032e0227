/*
 * One mount type, EMT_Wing, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EMountType
    {
        EMT_Wing = 0,
    }
}
