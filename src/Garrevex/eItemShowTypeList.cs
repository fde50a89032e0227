/*
 * AllNo2 is 0, the default value for any unset field.
 */
namespace Garrevex
{
    public enum eItemShowTypeList
    {
        AllNo2 = 0,
    }
}
