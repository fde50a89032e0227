namespace Garrevex
{
    public enum ActivityZaDanType
    {
        Apple = 0,
        Egg = 1,
    }
}
