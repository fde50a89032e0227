/*
 * Two values starting at 1, so default(SEX), which is 0, names no member.
 */
namespace Garrevex
{
    public enum SEX
    {
        SEX_MALE = 1,
        SEX_FEMALE = 2,
    }
}
