/*
 * EByc_MAX is 2, the number of parts before it, so it can bound loops.
 */
namespace Garrevex
{
    public enum EBenYuanComponent
    {
        EByc_Head = 0,
        EByc_Belt = 1,
        EByc_MAX = 2,
    }
}
