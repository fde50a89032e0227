using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Action button under the GuShen item tip: an item in the bag gets an equip button, an item worn
/// by an artifact gets a take-off button. A click sends the request and closes the tip; the bag
/// and artifact lists change only when the server answers.
/// </summary>
public class GuShenItemButtonLogic : ComponentBase
{
    private const int GuShenItemTipUIId = 658;

    private GameObject m_EquipBtn;      //穿戴
    private GameObject m_UnEquipBtn;    //卸下

    private WELTATROOldGodItemUnit m_SelectItemUnit;
    private Tab_OldGodItemBase m_ItemBase;
    private bool m_bInited;

    /// <summary>
    /// Slot 0 of the object list is the equip button and slot 1 the take-off button.
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;

        List<GameObject> vGoList = GetAttrList().m_lstGameObj;
        m_EquipBtn = vGoList[0];
        m_UnEquipBtn = vGoList[1];

        UIEventListener.Get(m_EquipBtn).onClick = OnClickEquip;
        UIEventListener.Get(m_UnEquipBtn).onClick = OnClickUnEquip;
    }

    public void InitGuShenItemBtn(WELTATROOldGodItemUnit vUnit)
    {
        InitInspector();

        m_SelectItemUnit = vUnit;
        m_ItemBase = null;
        if (vUnit != null)
        {
            m_ItemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
        }

        if (m_ItemBase == null)
        {
            m_EquipBtn.SetActive(false);
            m_UnEquipBtn.SetActive(false);
            return;
        }

        bool bEquiped = GameManager.gameManager.PlayerDataPool.GuShenData.GetEquipUnitByGuid(vUnit.Guid) != null;
        m_EquipBtn.SetActive(!bEquiped);
        m_UnEquipBtn.SetActive(bEquiped);
    }

    private void OnClickEquip(GameObject vObj)
    {
        if (m_SelectItemUnit == null || m_ItemBase == null)
        {
            return;
        }

        CG_EquipOldGod_Ask vMsg = new CG_EquipOldGod_Ask();
        vMsg.GodId = m_ItemBase.GodId;
        vMsg.Guid = m_SelectItemUnit.Guid;
        NetworkSystem.Instance.SendMessage(vMsg);

        UIManager.CloseUI(GuShenItemTipUIId);
    }

    private void OnClickUnEquip(GameObject vObj)
    {
        if (m_SelectItemUnit == null || m_ItemBase == null)
        {
            return;
        }

        CG_UnEquipOldGod_Ask vMsg = new CG_UnEquipOldGod_Ask();
        vMsg.GodId = m_ItemBase.GodId;
        vMsg.Guid = m_SelectItemUnit.Guid;
        NetworkSystem.Instance.SendMessage(vMsg);

        UIManager.CloseUI(GuShenItemTipUIId);
    }
}
