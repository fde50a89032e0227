using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The resource tab (tab 4) of the activity window; the window attaches and initialises it. It
/// builds its five CombatUpItem tabs (indices 0 to 4, the ones CombatUpItem names) in its grid from
/// the tab prefab, and clears their selection when a tab is clicked.
/// </summary>
public class CombatUpResourceLogic : ComponentBase
{
    private const int TabCount = 5;

    private List<CombatUpItem> m_Items = new List<CombatUpItem>();

    public override void Awake()
    {
        // Slots: 0 the grid, 1 the tab prefab.
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        UIGrid grid = lstGameObj[0].GetComponent<UIGrid>();
        for (int i = 0; i < TabCount; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, lstGameObj[1], false);
            go.SetActive(true);
            CombatUpItem item = CheckAndAddComp<CombatUpItem>(go);
            item.InitItem(i);
            m_Items.Add(item);
        }
        grid.Reposition();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetCombatUpAllFalse, SetCombatUpAllFalse);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetCombatUpAllFalse, SetCombatUpAllFalse);
    }

    private void SetCombatUpAllFalse()
    {
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetSelectFalse();
        }
    }
}
