/*
 * Shows one reward in a slot that holds two controls, using the item class to pick which one is
 * active. Awake takes the effect child and the two controls from attribute slots 0 and 1. Init,
 * which relies on Awake having run, fills the matching control and hides the other, and OnDestroy
 * drops the references.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

class PaintShowItem : ComponentBase
{   
    private UIItemCtrl m_ItemCtrl;
    // 自定义的战甲装备控体
    private ZhanJiaItemCtrl zhanJiaItemCtrl;
    private GameObject m_PlayEffect;
    private int m_BitNum;


    public override void Awake()
    {
        // Value from Utils.GetBitNumOfItemShowTypeList, passed to ChangeItem for non-equip items.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6305);
        m_PlayEffect = transform.Find("Effect").gameObject;
        AttributeList mAttributeList = transform.GetComponent<AttributeList>();
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(mAttributeList.m_lstGameObj[0], true);
        zhanJiaItemCtrl= this.CheckAndAddComp<ZhanJiaItemCtrl>(mAttributeList.m_lstGameObj[1], true);
    }

    public override void OnDestroy()
    {
        m_ItemCtrl = null;
        zhanJiaItemCtrl = null;
        m_PlayEffect = null;
    }

    /// <summary>
    /// Equip ids need a row in Tab_ShenWangZhanJiaEquip; without it the method returns and both
    /// controls keep their earlier state. nCount is used only on the non-equip path.
    /// </summary>
    public void Init(int nItemId, int nCount)
    {
        EItemClass itemClass = ItemTool.GetItemClass(nItemId);
        if (itemClass == EItemClass.EItem_ShenWangEquip)
        {
            Tab_ShenWangZhanJiaEquip zhanjiaTabConfig = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemId);
            if (zhanjiaTabConfig == null)
            {
                return;
            }
            WELTATROShenWangEquip zhanjiaItemInfo = new WELTATROShenWangEquip();
            zhanjiaItemInfo.TabId = nItemId;
            zhanjiaItemInfo.Component = zhanjiaTabConfig.Component;
            zhanJiaItemCtrl.IsShowBtn(false);        // 关闭按钮
            zhanJiaItemCtrl.IsEquiped(false);
            zhanJiaItemCtrl.IsShowCombat(false);     // 关闭战力
            zhanJiaItemCtrl.SetItem(zhanjiaItemInfo);
            zhanJiaItemCtrl.SetNoneBtnOnClick();
            zhanJiaItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.gameObject.SetActive(false);
        } else
        {
            CItem module = new CItem();
            module.ItemId = nItemId;
            module.ItemCount = nCount;
            m_ItemCtrl.ChangeItem(module, m_BitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            zhanJiaItemCtrl.gameObject.SetActive(false);
            m_ItemCtrl.gameObject.SetActive(true);
        }
    }
}
