/*
 * Declares one int constant, UIItemShowType_BaoXiang, with the value 1.
 */
namespace Garrevex
{
    public static class UIItemShowType
    {
        public const int UIItemShowType_BaoXiang = 1;
    }
}
