/*
 * A list button for one compound target. It binds five child objects from its AttributeList once,
 * then switches between selected and unselected backgrounds, sets the name label and shows or
 * hides the recommendation mark. Awake, the Selected setter, SetName and SetTuiJianActive each
 * call InitInspector first, so they work even when called before Awake.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 装备合成界面的部位（目标物品）按钮：目标物品图标、名称、选中状态和推荐标记。
/// </summary>
public class EquipPointTableItem : ComponentBase
{
    /// <summary>
    /// 目标物品及其装备属性（没有装备属性的目标为 null）
    /// </summary>
    public Tab_CommonItem m_commonItem;
    public Tab_EquipAttr m_EquipAttr;

    /// <summary>
    /// InitInspector assigns this from object 3. It stays null until the first InitInspector call,
    /// and that call replaces any value set before it.
    /// </summary>
    public UIItemCtrl m_itemCtrl;

    /// <summary>
    /// 图标的显示位（默认全部显示）
    /// </summary>
    public int m_equipItemCtrlBitNum = 1048575;

    private GameObject m_unSelectedBg;
    private GameObject m_selectedBg;
    private UILabel m_nameLabel;
    private GameObject m_tuiJian;
    private bool m_bSelected;
    /// <summary>
    /// Guards InitInspector so the AttributeList lookups run only once.
    /// </summary>
    private bool m_bInited;

    /// <summary>
    /// 普通合成的部位
    /// </summary>
    public int EquipPoint { get; set; }

    /// <summary>
    /// 太古升阶时目标的合成表 id
    /// </summary>
    public int ItemCompoundBaseId { get; set; }

    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            // The background objects are null until InitInspector has bound them.
            InitInspector();
            m_bSelected = value;
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }
    }

    /// <summary>
    /// AttributeList：0 未选中底，1 选中底，2 名称，3 物品图标，4 推荐标记
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        // The flag is set before the lookups, so later calls never repeat them.
        m_bInited = true;
        AttributeList attrList = GetAttrList();
        m_unSelectedBg = attrList.m_lstGameObj[0];
        m_selectedBg = attrList.m_lstGameObj[1];
        m_nameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[3]);
        m_tuiJian = attrList.m_lstGameObj[4];
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void SetName(string strName)
    {
        InitInspector();
        UIManager.SetLabel(m_nameLabel, strName);
    }

    /// <summary>
    /// 推荐标记（比身上和背包里同部位的都好）
    /// </summary>
    public void SetTuiJianActive(bool bActive)
    {
        InitInspector();
        m_tuiJian.SetActive(bActive);
    }
}
