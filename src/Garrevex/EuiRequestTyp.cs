namespace Garrevex
{
    public enum EuiRequestTyp
    {
        StarWishOne = 0,
        StarWishTen = 1,
        StarWishFifty = 2,
    }
}
