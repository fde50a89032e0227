// Auto Generated
namespace Garrevex
{
    /// <summary>
    /// auto generate code
    /// </summary>
    public class Tab_VipDayGiftProvider : DataInstance<Tab_VipDayGift>
    {
        
    }
}
