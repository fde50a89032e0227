/*
 * Drives one item slot of the ChaoFan item list. Awake binds the widgets by AttributeList index
 * before InitData runs, because InitData attaches a UIItemCtrl to one of those widgets and reads
 * the bit number that every later ChangeItem call passes on. The owning panel then calls InitItem
 * to fill the slot, and SetItemSelect and SetSpecialItemFx to show its effects. Every effect is
 * created under FXGROUPNAME, so OnDestroy can remove all of them with one call.
 */
using UnityEngine;
using Garrevex;

public class ChaoFanTreasureItemLogic : ComponentBase
{
    /// <summary>
    /// Group tag shared by every effect this slot creates. RemoveByGroupName in OnDestroy relies on
    /// it to clean up both the selection effect and the special effect.
    /// </summary>
    string FXGROUPNAME;

    UIItemCtrl m_ItemCtrl;
    /// <summary>
    /// Read once in InitData and reused by every ChangeItem call in InitItem.
    /// </summary>
    int m_BitNum;
    public int ItemId { get; set; }
    public int ItemCount { get; set; }

    GameObject m_Obj_Select;
    GameObject m_Obj_EffectRoot;
    GameObject m_Obj_QualitySprite;
    GameObject m_Item_SquareItemBig;
    UILabel m_Lb_Name;

    /// <summary>
    /// __Generated__Method__格式化方法
    /// </summary>
    #region __Generated__Method__

    public override void Awake()
    {
        //  别动这个函数

        //  绑定UI组件
        InitAttributes();

        //  控件初始化当前游戏数据
        InitData();

        //  绑定UI控件事件到Framework接口
        BindEvents();

        //调用鼓励式生命周期函数,可快捷迅速的获得可配置组件
        OnEnable();

        Start();
    }

    private void InitData()
    {        
        FXGROUPNAME = "ChaoFanTreasureItemFx";

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6309);
        // Needs InitAttributes to have filled m_Item_SquareItemBig first. CheckAndAddComp reuses
        // an existing UIItemCtrl or adds one.
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_Item_SquareItemBig);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
    }
    void Start()
    {

    }

    /// <summary>
    /// The star count comes from Tab_EquipAttr only when the item has a row there; for any other
    /// item it stays 0. Each call clears the selection, so a refilled slot always starts
    /// unselected. The name label is the quality colour string followed by the item name.
    /// </summary>
    public void InitItem(int itemId, int itemCount)
    {
        ItemId = itemId;
        ItemCount = itemCount;

        int itemStarCount = 0;
        Tab_EquipAttr EquipAttrTab = DataInstance<Tab_EquipAttr>.Instance.GetDataById(itemId);
        if (EquipAttrTab != null)
        {
            itemStarCount = EquipAttrTab.StarCount;
        }

        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = itemId;
        item.StartCount = itemStarCount;
        item.ItemCount = itemCount;

        m_ItemCtrl.ChangeItem(item, m_BitNum);
        SetItemSelect(false);

        string qualityColor = Utils.GetFellowNameColor(item.GetCommonItemTab.Quality);
        UIManager.SetLabel(m_Lb_Name, qualityColor + item.GetCommonItemTab.Name);
    }

    public void SetItemSelect(bool isSelect)
    {
        // Hiding first means a false argument always leaves the slot hidden. The effect is created
        // only while the root has no children, so selecting the same slot again reuses the
        // existing effect instead of stacking a new one.
        UIChecker.SetActive(m_Obj_Select, false);
        if (isSelect)
        {
            if (m_Obj_Select.transform.childCount <= 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_04", m_Obj_Select, 0, FXGROUPNAME, -1, null);
            }

            UIChecker.SetActive(m_Obj_Select, true);
            
        }
    }

    /// <summary>
    /// The child-count check makes the effect and the panel setup run once per root. Later calls
    /// only re-show the effect root.
    /// </summary>
    public void SetSpecialItemFx()
    {
        if (m_Obj_EffectRoot.transform.childCount <= 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZBxunbao_01", m_Obj_EffectRoot, 0, FXGROUPNAME, -1, null);

            // Gives the item's parent its own UIPanel with depth 202, layer TYPE_POP and order 50,
            // so the item draws with those sort settings next to the effect.
            UIPanel uIPanel = NGUITools.GetAndAddComponent<UIPanel>(m_Item_SquareItemBig.transform.parent);
            uIPanel.depth = 202;
            uIPanel.sortingLayerName = "TYPE_POP";
            uIPanel.sortingOrder = 50;
        }

        UIChecker.SetActive(m_Obj_EffectRoot, true);
    }

    public override void OnDestroy()
    {
        // Effects are removed before the widget references are nulled.
        EffectManager.Instance.RemoveByGroupName(FXGROUPNAME);
        PartMemberDispose();

        OnDisable();

    }
    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    /// <summary>
    /// The indexes must match the order of the prefab's AttributeList. Index 2 is stored here but
    /// not read anywhere else in this class.
    /// </summary>
    private void InitAttributes()
    {
        AttributeList attrList = this.transform.GetComponent<AttributeList>();
        m_Obj_Select = attrList.m_lstGameObj[0];
        m_Obj_EffectRoot = attrList.m_lstGameObj[1];
        m_Obj_QualitySprite = attrList.m_lstGameObj[2];
        m_Item_SquareItemBig = attrList.m_lstGameObj[3];
        m_Lb_Name = attrList.m_lstLabel[0];
    }

    private void BindEvents()
    {
    }

    private void PartMemberDispose()
    {
        m_Obj_Select = null;
        m_Obj_EffectRoot = null;
        m_Obj_QualitySprite = null;
        m_Item_SquareItemBig = null;
        m_Lb_Name = null;
    }

    #endregion
}
