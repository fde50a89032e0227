using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "DiamondMainPanel" window (gems, UIInfo 1178): a gem row (DiamondTableItem) for each
/// gem inlaid in the worn equipment (InlayData, by equipment point and slot); a row's click opens
/// the gem level-up page (DiamondLevelUpPanel) on that gem; a level-up's answer (Event_DiamondLevelUp)
/// shows the new gem in its row. As the inlay page of the equipment
/// window (RefreTreasurePanel tab 1) it lists only the gems of the equipment whose tip opened it.
/// AttributeList: objects 0 grid, 1 gem row prefab, 2 level-up page, 3 title (its close button closes the window).
/// </summary>
public class DiamondMainPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_RowPrefab;
    private DiamondLevelUpPanel m_LevelUpPanel;

    /// <summary>Set before Awake by the equipment window: the only equipment whose gems are listed; null lists all.</summary>
    public CItem m_InlayEquip;

    public override void Awake()
    {
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        m_Grid = lstGameObj[0].GetComponent<UIGrid>();
        m_RowPrefab = lstGameObj[1];
        m_RowPrefab.SetActive(false);
        m_LevelUpPanel = CheckAndAddComp<DiamondLevelUpPanel>(lstGameObj[2]);
        m_LevelUpPanel.gameObject.SetActive(false);
        CheckAndAddComp<UICommonTitle>(lstGameObj[3]).Init(UIInfo.DiamondMainUINew);
        InitRows();
        OnEnable();
    }

    private void InitRows()
    {
        InlayData inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        List<CItem> equips = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < equips.Count; i++)
        {
            if (m_InlayEquip != null && equips[i].ItemGuid != m_InlayEquip.ItemGuid)
            {
                continue;
            }
            WELTATROEquipInlayUnit unit = inlayData.m_Data[inlayData.AdjustEquipPoint(equips[i])];
            for (int nSlot = 0; nSlot < unit.SlotArray.Count; nSlot++)
            {
                if (unit.SlotArray[nSlot] > 0)
                {
                    GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_RowPrefab);
                    go.SetActive(true);
                    DiamondTableItem row = CheckAndAddComp<DiamondTableItem>(go);
                    row.Init(unit.SlotArray[nSlot], 1, false, equips[i], nSlot, unit.CuiLianArray[nSlot]);
                    UIEventListener.Get(go).onClick = OnRowClick;
                }
            }
        }
        m_Grid.Reposition();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, OnDiamondLevelUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, OnDiamondLevelUp);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>The levelled gem's row shows the gem the server answers.</summary>
    private void OnDiamondLevelUp(GC_DiamondLevelUp_Ret vMsg)
    {
        InlayData inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        foreach (DiamondTableItem row in ComponentFactory.Inst.GetComponentsInChildren<DiamondTableItem>(m_Grid.gameObject))
        {
            if (inlayData.AdjustEquipPoint(row.m_equipInfo) == vMsg.equipPoint && row.SlotIndex == vMsg.slotIndex)
            {
                row.Init(vMsg.curDiamondId, 1, false, row.m_equipInfo, row.SlotIndex, inlayData.m_Data[vMsg.equipPoint].CuiLianArray[row.SlotIndex]);
            }
        }
    }

    private void OnRowClick(GameObject go)
    {
        DiamondTableItem row = ComponentFactory.Inst.GetComponent<DiamondTableItem>(go);
        m_LevelUpPanel.gameObject.SetActive(true);
        m_LevelUpPanel.Init(row.m_equipInfo, GameManager.gameManager.PlayerDataPool.InlayData.AdjustEquipPoint(row.m_equipInfo), row.SlotIndex, row.DiamondId);
    }
}
