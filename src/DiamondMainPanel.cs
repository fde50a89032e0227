using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "DiamondMainPanel" window (gems, UIInfo 1178): a gem row (DiamondTableItem) for each
/// gem inlaid in the worn equipment (InlayData, by equipment point and slot); a row's click opens
/// the gem level-up page (DiamondLevelUpPanel) on that gem; a level-up's answer (Event_DiamondLevelUp)
/// shows the new gem in its row. An open empty socket (InlayData.IsSlotUnLock) has a row too, "Not inlaid"
/// (1667110), whose click inlays the bag's first gem fitting the socket's type (CG_DiamondInlay_Ask); the
/// answer (Event_UpdateDiamondInlayInfo) shows the gem in its row. As the inlay page of the equipment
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
            int nPoint = inlayData.AdjustEquipPoint(equips[i]);
            WELTATROEquipInlayUnit unit = inlayData.m_Data[nPoint];
            for (int nSlot = 0; nSlot < unit.SlotArray.Count; nSlot++)
            {
                if (unit.SlotArray[nSlot] > 0 || InlayData.IsSlotUnLock(equips[i], nPoint, nSlot))
                {
                    GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_RowPrefab);
                    go.SetActive(true);
                    DiamondTableItem row = CheckAndAddComp<DiamondTableItem>(go);
                    if (unit.SlotArray[nSlot] > 0)
                    {
                        row.Init(unit.SlotArray[nSlot], 1, false, equips[i], nSlot, unit.CuiLianArray[nSlot]);
                    }
                    else
                    {
                        row.m_equipInfo = equips[i];
                        row.SlotIndex = nSlot;
                        UIManager.SetLabel(row.m_levelUpLabel, StrDictionary.GetClientDictionaryString(1667110));
                    }
                    UIEventListener.Get(go).onClick = OnRowClick;
                }
            }
        }
        m_Grid.Reposition();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, OnDiamondLevelUp);
        CEventManager.Instance.RegisterEvent<GC_DiamondInlay_Ret>(EEventType.Event_UpdateDiamondInlayInfo, OnDiamondInlay);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, OnDiamondLevelUp);
        CEventManager.Instance.UnRegisterEvent<GC_DiamondInlay_Ret>(EEventType.Event_UpdateDiamondInlayInfo, OnDiamondInlay);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>The levelled gem's row shows the gem the server answers.</summary>
    private void OnDiamondLevelUp(GC_DiamondLevelUp_Ret vMsg)
    {
        ShowGem(vMsg.equipPoint, vMsg.slotIndex, vMsg.curDiamondId);
    }

    /// <summary>The inlaid socket's row shows its new gem.</summary>
    private void OnDiamondInlay(GC_DiamondInlay_Ret vMsg)
    {
        ShowGem(vMsg.equipPoint, vMsg.slotIndex, vMsg.diamondId);
    }

    private void ShowGem(int equipPoint, int slotIndex, int diamondId)
    {
        InlayData inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        foreach (DiamondTableItem row in ComponentFactory.Inst.GetComponentsInChildren<DiamondTableItem>(m_Grid.gameObject))
        {
            if (inlayData.AdjustEquipPoint(row.m_equipInfo) == equipPoint && row.SlotIndex == slotIndex)
            {
                row.Init(diamondId, 1, false, row.m_equipInfo, row.SlotIndex, inlayData.m_Data[equipPoint].CuiLianArray[row.SlotIndex]);
            }
        }
    }

    private void OnRowClick(GameObject go)
    {
        DiamondTableItem row = ComponentFactory.Inst.GetComponent<DiamondTableItem>(go);
        if (row.DiamondId == 0)
        {
            Inlay(row);
            return;
        }
        m_LevelUpPanel.gameObject.SetActive(true);
        m_LevelUpPanel.Init(row.m_equipInfo, GameManager.gameManager.PlayerDataPool.InlayData.AdjustEquipPoint(row.m_equipInfo), row.SlotIndex, row.DiamondId);
    }

    /// <summary>An empty socket's row inlays the bag's first gem of the socket's type (InlayData.IsBagHasThisTypeDiamond's rule).</summary>
    private void Inlay(DiamondTableItem row)
    {
        InlayData inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        int nPoint = inlayData.AdjustEquipPoint(row.m_equipInfo);
        int nType = DataInstance<Tab_DiamondSet>.Instance.GetDataById(nPoint).SlotTypeList[row.SlotIndex];
        foreach (CItem item in GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items)
        {
            Tab_DiamondBase diamondBase = item.m_bIsDiamond ? DataInstance<Tab_DiamondBase>.Instance.GetDataById(item.ItemId) : null;
            if (diamondBase != null && diamondBase.MountType == nType && diamondBase.SetType == inlayData.AdjustDiamondType(nType))
            {
                CG_DiamondInlay_Ask netMsg = new CG_DiamondInlay_Ask();
                netMsg.equipPoint = nPoint;
                netMsg.slotIndex = row.SlotIndex;
                netMsg.diamondId = item.ItemId;
                netMsg.isReplace = false;
                netMsg.diamondGuid = item.ItemGuid;
                NetworkSystem.Instance.SendMessage(netMsg);
                return;
            }
        }
    }
}
