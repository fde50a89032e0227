namespace Garrevex
{
    public enum EDestinyType
    {
        Old_Spirit = 0,
        Old_Part = 1,
    }
}
