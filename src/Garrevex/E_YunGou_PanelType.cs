/*
 * One-member enum; YGDB_PreAward, value zero, is also its default.
 */
namespace Garrevex
{
    public enum E_YunGou_PanelType
    {
        YGDB_PreAward = 0,
    }
}
