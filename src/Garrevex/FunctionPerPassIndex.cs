/*
 * Int constants 1 through 4; none is zero, so an unset int matches none.
 */
namespace Garrevex
{
    public static class FunctionPerPassIndex
    {
        public const int WingFunctionPre = 1;
        public const int ShenQiFunctionPre = 2;
        public const int ShenQiSuiPianFunctionPre = 3;
        public const int ShenQiDiaoXiangFunctionPre = 4;
    }
}
