// Stand-in for the Adjust SDK's event tokens (AdjustSourceToken): the names of the purchase events the game reports.
public static class AdjustSourceToken
{
    public const string first_purchase = "first_purchase";
    public const string purchase_complete = "purchase_complete";
    public const string first_purchase_new_role = "first_purchase_new_role";
}
