using Garrevex;

/// <summary>
/// Reply to buying the war armour limited offer (ItemId): on success the offer window (595)
/// closes and the main war armour panel sets its limited shop button again (it hides once the
/// shop mark, synced as mission data, is set).
/// </summary>
public class GC_BuyZhanJiaShopSpecialHandler
{
    public static void Execute(object msg)
    {
        GC_BuyZhanJiaShopSpecial vMsg = msg as GC_BuyZhanJiaShopSpecial;
        if (vMsg == null)
        {
            return;
        }

        if (!vMsg.Issuccess)
        {
            return;
        }
        UIManager.CloseUI(595);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshLSShopItemBtn);
    }
}
