using Garrevex;
using UnityEngine;

/// <summary>
/// The card compound dialog over the card panels: shows which card it was opened for. The
/// expansion panel it was opened from is kept (null when opened outside the expansion tab).
/// </summary>
public class CardCompoundDialog : ComponentBase
{
    private CardsExpandPanel m_ParentPanel;
    private int m_CardId = -1;

    public CardsExpandPanel ParentPanel
    {
        get { return m_ParentPanel; }
    }

    public int CardId
    {
        get { return m_CardId; }
    }

    public void Init(CardsExpandPanel parentPanel, int nCardId)
    {
        m_ParentPanel = parentPanel;
        m_CardId = nCardId;
        Tab_CardBase card = DataInstance<Tab_CardBase>.Instance.GetDataById(nCardId);
        if (card == null)
        {
            return;
        }
        Transform nameTrans = transform.Find("NameLabel");
        UILabel nameLabel = nameTrans != null ? nameTrans.GetComponent<UILabel>() : null;
        if (nameLabel != null)
        {
            nameLabel.text = card.CardName;
        }
    }
}
