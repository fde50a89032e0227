using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Warehouse tab of the treasure window: asks the server for the warehouse on show and, when
/// Event_UpdateTreasureWarehouse arrives, lists the stored items (TreasureWarehouseData) and the
/// draw log. A stored item's click opens its tip with the take-out button.
/// </summary>
public class ItemTreasureWarehousePanel : ComponentBase
{
    private UIGrid m_ItemGrid;          //仓库物品
    private GameObject m_ItemTemplate;
    private UIGrid m_RecordGrid;        //寻宝记录
    private GameObject m_RecordTemplate;

    private List<UIItemCtrl> m_ItemCtrlList = new List<UIItemCtrl>();
    private List<TreasureWarehouseRecord> m_RecordList = new List<TreasureWarehouseRecord>();

    public override void Awake()
    {
        List<GameObject> gList = GetAttrList().m_lstGameObj;
        m_ItemGrid = gList[0].GetComponent<UIGrid>();
        m_ItemTemplate = gList[1];
        m_RecordGrid = gList[2].GetComponent<UIGrid>();
        m_RecordTemplate = gList[3];
        m_ItemTemplate.SetActive(false);
        m_RecordTemplate.SetActive(false);

        // Registration and the open request happen here before the first fill, as in the other
        // treasure tabs.
        OnEnable();
        UpdateItemList();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<WELTATROTreasureRecord>>(EEventType.Event_UpdateTreasureWarehouse, UpdateWarehouse);
        OnShow();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<WELTATROTreasureRecord>>(EEventType.Event_UpdateTreasureWarehouse, UpdateWarehouse);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void OnShow()
    {
        CG_OpenTreasureWarehouse_Ask vAsk = new CG_OpenTreasureWarehouse_Ask();
        NetworkSystem.Instance.SendMessage(vAsk);
    }

    private void UpdateWarehouse(List<WELTATROTreasureRecord> vRecordList)
    {
        UpdateItemList();
        UpdateRecordList(vRecordList);
    }

    /// <summary>
    /// One cell per stored item; cells are reused and the spare ones hidden.
    /// </summary>
    private void UpdateItemList()
    {
        List<CItem> vItemList = GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.GetItemList();
        for (int i = 0; i < vItemList.Count; i++)
        {
            if (i >= m_ItemCtrlList.Count)
            {
                GameObject vObj = NGUITools.AddChild(m_ItemGrid.gameObject, m_ItemTemplate);
                m_ItemCtrlList.Add(this.CheckAndAddComp<UIItemCtrl>(vObj));
                m_ItemCtrlList[i].SetButtonClick(ItemOnClick);
            }
            m_ItemCtrlList[i].gameObject.SetActive(true);
            m_ItemCtrlList[i].ChangeItem(vItemList[i]);
        }
        for (int i = vItemList.Count; i < m_ItemCtrlList.Count; i++)
        {
            m_ItemCtrlList[i].gameObject.SetActive(false);
        }
        m_ItemGrid.Reposition();
    }

    /// <summary>
    /// A stored item's tip offers only the take-out button (TipsBtnListUILogic.InitWarehouse).
    /// </summary>
    private void ItemOnClick(GameObject vObj)
    {
        UIItemCtrl vCtrl = ComponentFactory.Inst.GetComponent<UIItemCtrl>(vObj);
        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(vObj.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonItemTips(vCtrl.Item, vPos.x <= 0, vPos, true, new List<WarehouseBtnType> { WarehouseBtnType.ID_Warehouse_GetOut });
    }

    /// <summary>
    /// One line per record: the time of the draw followed by the names of the items it gave.
    /// </summary>
    private void UpdateRecordList(List<WELTATROTreasureRecord> vRecordList)
    {
        int nCount = vRecordList == null ? 0 : vRecordList.Count;
        for (int i = 0; i < nCount; i++)
        {
            if (i >= m_RecordList.Count)
            {
                GameObject vObj = NGUITools.AddChild(m_RecordGrid.gameObject, m_RecordTemplate);
                m_RecordList.Add(this.CheckAndAddComp<TreasureWarehouseRecord>(vObj));
            }
            m_RecordList[i].gameObject.SetActive(true);
            m_RecordList[i].Init(GetRecordText(vRecordList[i]));
        }
        for (int i = nCount; i < m_RecordList.Count; i++)
        {
            m_RecordList[i].gameObject.SetActive(false);
        }
        m_RecordGrid.Reposition();
    }

    private string GetRecordText(WELTATROTreasureRecord vRecord)
    {
        System.Text.StringBuilder sb = MyStrBuilder.Get();
        sb.Append(System.DateTimeOffset.FromUnixTimeSeconds(vRecord.OptTime).ToLocalTime().ToString("MM-dd HH:mm"));
        for (int i = 0; i < vRecord.ItemId.Count; i++)
        {
            Tab_CommonItem vItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vRecord.ItemId[i]);
            if (vItemTab == null)
            {
                continue;
            }
            sb.Append(" ");
            sb.Append(Utils.GetFellowNameColor(vItemTab.Quality));
            sb.Append(vItemTab.Name);
        }
        string vText = sb.ToString();
        MyStrBuilder.Recycle(sb);
        return vText;
    }
}
