/*
 * One function-open index, MoneyBag, which is also the type's default of 0.
 */
namespace Garrevex
{
    public enum EFunctionOpenIndex
    {
        MoneyBag = 0,
    }
}
