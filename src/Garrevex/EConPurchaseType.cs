/*
 * No named values; only default and casts from int give values.
 */
namespace Garrevex
{
    public enum EConPurchaseType
    {
    }
}
