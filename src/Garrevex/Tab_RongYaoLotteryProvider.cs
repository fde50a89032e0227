/*
 * Declares a provider type that inherits everything from DataInstance<Tab_RongYaoLottery>.
 */
namespace Garrevex
{
    public class Tab_RongYaoLotteryProvider : DataInstance<Tab_RongYaoLottery>
    {
    }
}
