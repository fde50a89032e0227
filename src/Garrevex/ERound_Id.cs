namespace Garrevex
{
    public enum ERound_Id
    {
        Daily = 0,
        Guild = 1,
    }
}
