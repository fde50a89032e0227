using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Region picker of the phone binding panel: lists every row of the area code table as
/// "name (+code)"; picking one hands its row id back to AccountBindingPanel and closes.
/// </summary>
public class CountryRegionPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemTemplate;
    private AccountBindingPanel m_ParentPanel;
    private List<GameObject> m_Items = new List<GameObject>();

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemTemplate = attrList.m_lstGameObj[1];
        m_ItemTemplate.SetActive(false);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void Init(AccountBindingPanel panel)
    {
        m_ParentPanel = panel;
        // The table does not change while the game runs, so the list is built once.
        if (m_Items.Count > 0)
        {
            return;
        }
        var dataList = DataInstance<Tab_AreaCode>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_AreaCode table = dataList[i];
            if (table == null)
            {
                continue;
            }
            GameObject item = NGUITools.AddChild(m_Grid.gameObject, m_ItemTemplate);
            item.SetActive(true);
            item.name = table.Id.ToString();
            UILabel label = item.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                label.text = $"{table.Name}（+{table.FrontNumber}）";
            }
            UIEventListener.Get(item).onClick = OnClickItem;
            m_Items.Add(item);
        }
        m_Grid.Reposition();
    }

    private void OnClickItem(GameObject go)
    {
        int id;
        if (m_ParentPanel != null && int.TryParse(go.name, out id))
        {
            m_ParentPanel.SetSelection(id);
        }
        OnClickClose();
    }

    private void OnClickClose()
    {
        SetRootObjActive(false);
    }
}
