/*
 * CommonItemTips is 0 and thus the default for unset fields.
 */
namespace Garrevex
{
    public enum eItemShowType
    {
        CommonItemTips = 0,
    }
}
