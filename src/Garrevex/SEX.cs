namespace Garrevex
{
    public enum SEX
    {
        SEX_MALE = 0,
        SEX_FEMALE = 1,
    }
}
