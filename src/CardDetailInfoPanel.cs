/// <summary>
/// The detail part of a card cell (CardTableItem); the cell attaches it and calls nothing on it.
/// </summary>
public class CardDetailInfoPanel : ComponentBase
{
}
