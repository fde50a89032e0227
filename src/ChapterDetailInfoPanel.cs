using System.Collections.Generic;
using System.Text;
using Garrevex;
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
    /// The star picture cannot be lit or redrawn: a box with the message followed by the names of the
    /// missing cards.
    /// </summary>
    public void ShowCardShortageMsgBox(ListStarPictureInfo lspi, string strTitle, string strMessage, List<ListCardInfo> cardInfos)
    {
        StringBuilder sb = new StringBuilder(strMessage);
        if (cardInfos != null)
        {
            for (int i = 0; i < cardInfos.Count; i++)
            {
                Tab_CardBase card = DataInstance<Tab_CardBase>.Instance.GetDataById(cardInfos[i].Id);
                if (card == null)
                {
                    continue;
                }
                sb.Append('\n').Append(card.CardName);
            }
        }
        MessageBoxLogic.OpenOKBox(sb.ToString(), strTitle);
    }
}
