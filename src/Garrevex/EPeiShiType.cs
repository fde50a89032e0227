/*
 * Head is 1 and chat is 2, so 0 has no name.
 */
namespace Garrevex
{
    public enum EPeiShiType
    {
        Type_Head = 1,
        Type_Chat = 2,
    }
}
