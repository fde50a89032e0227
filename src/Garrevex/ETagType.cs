/*
 * Three tag types numbered 0 to 2 in listed order.
 */
namespace Garrevex
{
    public enum ETagType
    {
        Type_CollectActivity = 0,
        Type_KaiFuPaiHang = 1,
        Guide = 2,
    }
}
