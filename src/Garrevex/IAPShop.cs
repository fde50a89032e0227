namespace Garrevex
{
    /// <summary>
    /// The in-app shop's pages; a page type goes with Event_ExShopOpenTab as the tab to open.
    /// </summary>
    public class IAPShop
    {
        public enum EIAPShopType
        {
            EShop_Yuanbao = 0,
            EShop_BindYuanbao = 1,
        }
    }
}
