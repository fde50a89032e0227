namespace Garrevex
{
    public enum EQUIP_TYPE
    {
        UNPWD_DELETE = 0,
        Auction = 1,
    }
}
