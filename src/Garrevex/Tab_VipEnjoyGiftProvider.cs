// Auto Generated
namespace Garrevex
{
    /// <summary>
    /// auto generate code
    /// </summary>
    public class Tab_VipEnjoyGiftProvider : DataInstance<Tab_VipEnjoyGift>
    {
        
    }
}
