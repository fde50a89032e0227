using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// The bond (羁绊) tab of the card rank window: one CardRankJiBanItem per bond table row.
/// </summary>
public class CardRankJiBanPanel : ComponentBase
{
    public override void Awake()
    {
        // Slots: 0 the grid, 1 the bond item prefab.
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        UIGrid grid = lstGameObj[0].GetComponent<UIGrid>();
        List<Tab_JiBanBase> jiBanBases = DataInstance<Tab_JiBanBase>.Instance.ListData;
        for (int i = 0; i < jiBanBases.Count; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, lstGameObj[1], false);
            go.SetActive(true);
            CheckAndAddComp<CardRankJiBanItem>(go).Init(jiBanBases[i].ID);
        }
        grid.Reposition();
    }

    /// <summary>Hides the label with the count of cards still to unlock (the activity has ended).</summary>
    public void DisableUnLockCountLabel()
    {
        Transform label = transform.Find("UnLockCountLabel");
        if (label != null)
        {
            label.gameObject.SetActive(false);
        }
    }
}
