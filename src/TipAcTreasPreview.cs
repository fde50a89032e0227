using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Reward preview of a treasure hunt (UI 526, opened from the hunt screen): every item the hunt
/// can turn up (ItemList of its Tab_ActivityAncientSealSearch row, ids below 0 skipped), one item
/// slot each.
/// AttributeList: objects 0 grid, 1 item slot prefab; button 0 close.
/// </summary>
public class TipAcTreasPreview : ComponentBase
{
    private const int UIId = 526;

    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public void Init(int treasHuntId)
    {
        ProcessInit();
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
        Tab_ActivityAncientSealSearch hunt = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(treasHuntId);
        if (hunt != null)
        {
            for (int i = 0; i < hunt.ItemList.Count; i++)
            {
                if (hunt.ItemList[i] < 0)
                {
                    continue;
                }
                GameObject go = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
                CItem item = new CItem();
                item.ItemId = hunt.ItemList[i];
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
                itemCtrl.ChangeItem(item);
                itemCtrl.SetCountLabel(string.Empty);
            }
        }
        m_Grid.Reposition();
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIId);
    }
}
