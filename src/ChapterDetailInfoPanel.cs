using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A chapter's star picture list of the card game; its star picture cells (CommonStarPictureTableItem)
/// ask it to show a card's tips and the missing cards of a star picture.
/// </summary>
public class ChapterDetailInfoPanel : ComponentBase
{
    /// <summary>Opens the card tips panel (child "CardTipsPanel") for the card.</summary>
    public void ShowCardTipsPanel(int nCardId)
    {
        Transform tips = transform.Find("CardTipsPanel");
        if (tips == null)
        {
            return;
        }
        UIAnimationUtil.AddPopUIAnimation(2, tips.gameObject, false);
        CheckAndAddComp<CardTipsPanel>(tips.gameObject, true, null).Init(nCardId, false);
    }

    /// <summary>
    /// The star picture cannot be lit or redrawn: the shortage box (child "CardShortageMessageBox")
    /// with the message and the names of the missing cards.
    /// </summary>
    public void ShowCardShortageMsgBox(ListStarPictureInfo lspi, string strTitle, string strMessage, List<ListCardInfo> cardInfos)
    {
        GameObject box = transform.Find("CardShortageMessageBox").gameObject;
        UIAnimationUtil.AddPopUIAnimation(2, box, false);
        CheckAndAddComp<CardShortageMessageBox>(box, true, null).Init(lspi, strTitle, strMessage, cardInfos);
    }
}
