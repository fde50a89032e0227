/// <summary>
/// The card expansion (level-up) tab of the card game and card expand windows.
/// </summary>
public class CardsExpandPanel : ComponentBase
{
    /// <summary>
    /// Item chosen in an item tip for the level-up screen that is opening; it keeps its value until
    /// another item is chosen.
    /// </summary>
    public static int UseItemId;
}
