namespace Garrevex
{
    public enum EPetActiveType
    {
        Item = 0,
    }
}
