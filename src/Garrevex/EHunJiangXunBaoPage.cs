/*
 * One page, Type_Normal, which is also the type's default value 0.
 */
namespace Garrevex
{
    public enum EHunJiangXunBaoPage
    {
        Type_Normal = 0,
    }
}
