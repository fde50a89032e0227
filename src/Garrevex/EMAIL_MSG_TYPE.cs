namespace Garrevex
{
    public enum EMAIL_MSG_TYPE
    {
        Temple = 0,
    }
}
