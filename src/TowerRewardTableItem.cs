/*
 * Attaches a UIItemCtrl to the first game object in the component's attribute list during Awake,
 * and exposes it with a Tab_CommonItem field that this code never assigns.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class TowerRewardTableItem : ComponentBase
{
    public override void Awake()
    {
        this.SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = base.GetAttrList();
        this.m_itemCtrl = base.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0], true, null);
    }

    public UIItemCtrl m_itemCtrl;
    public Tab_CommonItem m_ci;
}
