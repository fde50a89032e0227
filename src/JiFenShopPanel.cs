using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// The points shop page of the card game window (the "card shop" that CardGameData.GoToCardShopType
/// jumps to); CardGamePanel loads it and keeps it among its child components. It lists the card
/// packets of Tab_CardShop (paid in the card score that the window's title shows on this tab), a row
/// each, and a row's buy button sends CG_BuyCardPacket_Ask, answered by GC_BuyCardPacket_Ret.
/// </summary>
public class JiFenShopPanel : ComponentBase
{
    public override void Awake()
    {
        // Objects 0 and 1 of the AttributeList are the packet grid and its row prefab, as the
        // shop pages' lists are.
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        UIGrid grid = lstGameObj[0].GetComponent<UIGrid>();
        GameObject itemObj = lstGameObj[1];
        itemObj.SetActive(false);
        List<Tab_CardShop> packets = DataInstance<Tab_CardShop>.Instance.ListData;
        for (int i = 0; i < packets.Count; i++)
        {
            GameObject row = UITool.GetOrCreateGo(i, grid.transform, itemObj, true);
            row.name = packets[i].ID.ToString();
            // Row prefab: "Name" and "Price" (labels) and "BuyBtn" (button).
            row.transform.Find("Name").GetComponent<UILabel>().text = packets[i].Name;
            row.transform.Find("Price").GetComponent<UILabel>().text = packets[i].PayGold.ToString();
            int nPacketId = packets[i].ID;
            UIEventListener.Get(row.transform.Find("BuyBtn").gameObject).onClick = (go) => OnBuyClick(nPacketId);
        }
        grid.Reposition();
    }

    private void OnBuyClick(int nPacketId)
    {
        CG_BuyCardPacket_Ask ask = new CG_BuyCardPacket_Ask();
        ask.CardPacketId = nPacketId;
        NetworkSystem.Instance.SendMessage(ask);
    }
}
