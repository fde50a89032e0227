/*
 * PETCOST_BIND_DIA is 0 and PETCOST_DIA is 1.
 */
namespace Garrevex
{
    public enum EPetCostMoneyType
    {
        PETCOST_BIND_DIA = 0,
        PETCOST_DIA = 1,
    }
}
