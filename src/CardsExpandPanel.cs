using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// The card expansion (level-up) tab of the card game and card expand windows: one collection book
/// entry (CardExpanedItem) per Tab_XianYuZhiYiBase row.
/// </summary>
public class CardsExpandPanel : ComponentBase
{
    public override void Awake()
    {
        // Slots: 0 the grid, 1 the book entry prefab.
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        UIGrid grid = lstGameObj[0].GetComponent<UIGrid>();
        List<Tab_XianYuZhiYiBase> books = DataInstance<Tab_XianYuZhiYiBase>.Instance.ListData;
        for (int i = 0; i < books.Count; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, lstGameObj[1], false);
            go.SetActive(true);
            CheckAndAddComp<CardExpanedItem>(go).Init(books[i].ID);
        }
        grid.Reposition();
    }

    /// <summary>
    /// Item chosen in an item tip for the level-up screen that is opening; it keeps its value until
    /// another item is chosen.
    /// </summary>
    public static int UseItemId;
}
