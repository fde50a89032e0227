/*
 * Names only EFS_MALE at 1, so 0 has no name.
 */
namespace Garrevex
{
    public enum ESexFilter
    {
        EFS_MALE = 1,
    }
}
