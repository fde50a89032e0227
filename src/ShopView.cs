/// <summary>
/// Views of the shop window; MstoreView gives the shop ids of the mall store tabs (103 as GetPathItem opens it).
/// </summary>
public static class ShopView
{
    public enum MstoreView
    {
        tabType_Mshop = 103,
    }
}
