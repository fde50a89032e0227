/*
 * Three box types 0 to 2, with Type_Normal as the default.
 */
namespace Garrevex
{
    public enum EItemBoxType
    {
        Type_Normal = 0,
        Type_ShenShou = 1,
        Type_BenYuan = 2,
    }
}
