/*
 * Invalid is 0 and None is 4, with the match sizes at 1 to 3.
 */
namespace Garrevex
{
    public enum EPvpType
    {
        Invalid = 0,
        OneVOne = 1,
        ThreeVThree = 2,
        FiveVFive = 3,
        None = 4,
    }
}
