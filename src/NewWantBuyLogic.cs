using UnityEngine;
using Garrevex;

/// <summary>
/// Buy page of the auction window (page 1 of NewAuctionUIControl). The window itself runs the
/// channel search when the page opens; the page has no members of its own.
/// </summary>
public class NewWantBuyLogic : ComponentBase
{
}
