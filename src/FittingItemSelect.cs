using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The item list of the wardrobe's fitting page: one NewFittingRightItem per fitting node of the
/// current type. Clicking an item that is not already current selects it, tries it on and
/// reloads the model. Children: Grid (UIGrid) with its row template Grid/Item.
/// </summary>
public class FittingItemSelect : ComponentBase
{
    private FittingMainLogic m_MainLogic;
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;
    private readonly List<NewFittingRightItem> m_Items = new List<NewFittingRightItem>();
    private bool m_bInited;

    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_Grid = transform.Find("Grid").GetComponent<UIGrid>();
        m_ItemPrefab = transform.Find("Grid/Item").gameObject;
        m_ItemPrefab.SetActive(false);
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void Init(FittingMainLogic vMainLogic, List<FittingNode> vNodes)
    {
        InitInspector();
        m_MainLogic = vMainLogic;
        m_Items.Clear();
        NGUITools.HideChildren(m_Grid.gameObject, m_ItemRoot);
        if (vNodes == null)
        {
            return;
        }
        FittingNode current = FittingManager.Instance.CurrentFittingNode;
        for (int i = 0; i < vNodes.Count; i++)
        {
            GameObject row = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot, m_ItemPrefab);
            row.SetActive(true);
            NewFittingRightItem item = CheckAndAddComp<NewFittingRightItem>(row);
            vNodes[i].IsSelect = current != null && current.Id == vNodes[i].Id;
            item.Init(vNodes[i]);
            UIEventListener.Get(row).onClick = OnItemClick;
            m_Items.Add(item);
        }
        m_Grid.Reposition();
    }

    private void OnItemClick(GameObject go)
    {
        NewFittingRightItem clicked = ComponentFactory.Inst.GetComponent<NewFittingRightItem>(go);
        if (clicked == null || clicked.FittingNode == null || m_MainLogic == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        FittingNode node = clicked.FittingNode;
        // True means the item is already the current one.
        if (m_MainLogic.ChangeItemSelect(node.Id))
        {
            return;
        }
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetSelect(m_Items[i] == clicked);
        }
        FittingManager.Instance.CurrentFittingNode = node;
        // The detail panel beside the list (name, time left, wear button) shows the chosen outfit.
        ComponentFactory.Inst.GetComponent<FittingDesc>(transform.parent.Find("FittingDesc").gameObject).Init(node);
        FittingManager.Instance.SetTryId(FittingManager.Instance.CurrentFittingType, node.Id);
        FittingManager.Instance.ReloadFittingModel(FittingManager.Instance.CurrentFittingType, node.Id);
    }
}
