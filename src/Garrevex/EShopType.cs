/*
 * One shop type, GloryShop, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EShopType
    {
        GloryShop = 0,
    }
}
