using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// The common equipment tip window (UIInfo.CommonEquipTips): one equipment tip, or two side by side
/// (the equipment clicked and the one worn), each drawn by an EquipTipsUILogic. TipsManager opens
/// the window and calls one of the Init methods.
/// Widgets from the window's AttributeList: objects 0 the main tip, 1 the second tip, 2 the button
/// bar of the main tip; button 0 closes.
/// </summary>
public class CommonEquipTipsUILogic : ComponentBase
{
    private GameObject m_MainTipObj;
    private GameObject m_SecondTipObj;
    private GameObject m_BtnBarObj;
    private EquipTipsUILogic m_MainTip;
    private EquipTipsUILogic m_SecondTip;

    public override void Awake()
    {
        AttributeList attrs = GetAttrList();
        if (attrs == null)
        {
            return;
        }
        m_MainTipObj = attrs.m_lstGameObj[0];
        m_SecondTipObj = attrs.m_lstGameObj[1];
        m_BtnBarObj = attrs.m_lstGameObj[2];
        attrs.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
    }

    /// <summary>One equipment tip; another player's equipment (bIsOther) comes as otherItem.</summary>
    public void InitEquip(Vector3 pos, bool isRight, CItem item, bool bNeedBtn, bool bCustomPos, bool bIsOther, ShowItem otherItem)
    {
        EquipTipsUILogic tip = ShowMainTip(pos, isRight, bNeedBtn, bCustomPos);
        ShowSecondTip(false);
        if (tip == null || item == null)
        {
            return;
        }
        List<int> attrTypeList = GetAttrTypeList(item);
        tip.Init(attrTypeList, item, false, bIsOther, otherItem);
        Utils.RejectDefaultRecycleList(attrTypeList);
        if (bNeedBtn)
        {
            CheckAndAddComp<TipsBtnListUILogic>(m_BtnBarObj).InitEquip(item);
        }
    }

    /// <summary>The equipment clicked and the one worn in the same slot, side by side.</summary>
    public void InitCompose(CItem item, CItem equipedItem)
    {
        EquipTipsUILogic tip = ShowMainTip(Vector3.zero, false, true, false);
        EquipTipsUILogic secondTip = ShowSecondTip(true);
        if (tip != null && item != null)
        {
            List<int> attrTypeList = GetAttrTypeList(item);
            tip.Init(attrTypeList, item, true);
            Utils.RejectDefaultRecycleList(attrTypeList);
        }
        if (secondTip != null && equipedItem != null)
        {
            List<int> attrTypeList = GetAttrTypeList(equipedItem);
            secondTip.Init(attrTypeList, equipedItem, true);
            Utils.RejectDefaultRecycleList(attrTypeList);
        }
    }

    public void InitShenShou(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped, int nUnitId, WELTATROShenShouItem vItem)
    {
        EquipTipsUILogic tip = ShowMainTip(pos, isRight, bNeedBtn, false);
        ShowSecondTip(false);
        if (tip != null)
        {
            tip.InitShenShou(bIsEquiped, nUnitId, vItem);
        }
    }

    public void InitWarPetEquip(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped, int nUnitId, bool isHeChengUI)
    {
        EquipTipsUILogic tip = ShowMainTip(pos, isRight, bNeedBtn, false);
        ShowSecondTip(false);
        if (tip != null)
        {
            tip.InitWarPetEquip(bIsEquiped, nUnitId, null, isHeChengUI);
        }
    }

    /// <summary>Battle armour tip; bOnlyShow draws it without any operation.</summary>
    public void InitZhanJia(Vector3 pos, bool isRight, bool bNeedBtn, bool bIsEquiped, WELTATROShenWangEquip vItem, bool bOnlyShow)
    {
        EquipTipsUILogic tip = ShowMainTip(pos, isRight, bNeedBtn, false);
        ShowSecondTip(false);
        if (tip == null)
        {
            return;
        }
        if (bOnlyShow)
        {
            tip.InitZhanJiaOnlyShow(bIsEquiped, vItem);
        }
        else
        {
            tip.InitZhanJia(bIsEquiped, vItem);
        }
    }

    /// <summary>
    /// Shows the main tip with or without its button bar. With bCustomPos the tip is put at pos;
    /// otherwise it stands left of the middle, or right of it when isRight.
    /// </summary>
    private EquipTipsUILogic ShowMainTip(Vector3 pos, bool isRight, bool bNeedBtn, bool bCustomPos)
    {
        if (m_MainTipObj == null)
        {
            return null;
        }
        m_MainTipObj.SetActive(true);
        if (bCustomPos)
        {
            m_MainTipObj.transform.position = pos;
        }
        else
        {
            Vector3 localPos = m_MainTipObj.transform.localPosition;
            localPos.x = isRight ? Mathf.Abs(localPos.x) : -Mathf.Abs(localPos.x);
            m_MainTipObj.transform.localPosition = localPos;
        }
        if (m_BtnBarObj != null)
        {
            m_BtnBarObj.SetActive(bNeedBtn);
        }
        if (m_MainTip == null)
        {
            m_MainTip = CheckAndAddComp<EquipTipsUILogic>(m_MainTipObj);
        }
        return m_MainTip;
    }

    private EquipTipsUILogic ShowSecondTip(bool bShow)
    {
        if (m_SecondTipObj == null)
        {
            return null;
        }
        m_SecondTipObj.SetActive(bShow);
        if (!bShow)
        {
            return null;
        }
        if (m_SecondTip == null)
        {
            m_SecondTip = CheckAndAddComp<EquipTipsUILogic>(m_SecondTipObj);
        }
        return m_SecondTip;
    }

    /// <summary>The tip sections of the item (its Tab_TipsEquipList row, default entries removed).</summary>
    private static List<int> GetAttrTypeList(CItem item)
    {
        List<int> list = null;
        Tab_CommonItem commonItem = item.GetCommonItemTab;
        if (commonItem != null)
        {
            Tab_TipsEquipList tipList = DataInstance<Tab_TipsEquipList>.Instance.GetDataById(commonItem.TipEquipDataList);
            if (tipList != null)
            {
                list = tipList.UseParamList;
            }
        }
        return Utils.RejectDefaultOnList(list ?? new List<int>());
    }

    private void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.CommonEquipTips);
    }
}
