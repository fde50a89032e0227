using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "ZheKouShopUI" window (discount shop). It starts the window's parts: one row per
/// Tab_ZheKouShangDian entry, named by its id, and the buy tip (BuyZheKouShopTips) that a row's
/// click opens for that entry and the player's purchase record.
/// </summary>
public class ZheKouShopUI : ComponentBase
{
    private BuyZheKouShopTips m_BuyTips;

    public override void Awake()
    {
        // Slots: 0 the grid, 1 the row prefab, 2 the buy tip.
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        UIGrid grid = lstGameObj[0].GetComponent<UIGrid>();
        m_BuyTips = CheckAndAddComp<BuyZheKouShopTips>(lstGameObj[2]);
        m_BuyTips.gameObject.SetActive(false);
        List<Tab_ZheKouShangDian> rows = DataInstance<Tab_ZheKouShangDian>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, lstGameObj[1], false);
            go.SetActive(true);
            go.name = rows[i].ID.ToString();
            UIEventListener.Get(go).onClick = OnRowClick;
        }
        grid.Reposition();
    }

    private void OnRowClick(GameObject go)
    {
        int nId = int.Parse(go.name);
        m_BuyTips.gameObject.SetActive(true);
        m_BuyTips.Init(DataInstance<Tab_ZheKouShangDian>.Instance.GetDataById(nId), GameManager.gameManager.PlayerDataPool.GetZheKouShangDianUnit(nId));
    }
}
