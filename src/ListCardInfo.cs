/// <summary>
/// One card in a card list (collection grid, consume and shortage lists, hunt results): the card id,
/// its quality, how many are owned or needed, and the break selection that CardTableItem keeps on it.
/// </summary>
public class ListCardInfo
{
    public int Id;
    public CardGameData.eCardQuanlity Quanlity;
    public int Count;

    // The grid cell currently bound to this card.
    public CardTableItem cti;

    // Break selection, kept here so that it survives the cell being bound to another card.
    public bool IsAboutToBreaking;
    public int BreakCount;
}
