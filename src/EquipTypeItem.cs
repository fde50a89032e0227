/*
 * A main-category button of the compound list. It records whether it stands for a normal equipment
 * type or a special compound type, and holds the matching table row. Selected means expanded and
 * only turns the arrow. The highlighted background is set separately through SetBgState, so
 * callers set both. InitInspector binds four objects from the AttributeList once, either in Awake
 * or on the first call.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 装备合成界面左侧的大类按钮：普通装备类型（Tab_EquipCompoundType）或特殊合成类型（Tab_ItemCompoundType）。
/// 展开时下面列出小类，箭头随展开翻转。
/// </summary>
public class EquipTypeItem : ComponentBase
{
    public enum EEquipType
    {
        Normal,         // 普通装备
        TaiGuWeapond,   // 太古武器
        TaiGuStepUp,    // 太古升阶
        Ring,           // 戒指
    }

    public EEquipType m_equipType = EEquipType.Normal;

    /// <summary>
    /// 普通装备类型时的表数据
    /// </summary>
    public Tab_EquipCompoundType m_equipCompoundType;

    /// <summary>
    /// 特殊合成类型时的表数据
    /// </summary>
    public Tab_ItemCompoundType m_itemCompoundType;

    /// <summary>
    /// This field is public, but InitInspector replaces it with object 3.
    /// </summary>
    public GameObject m_arrow;

    private GameObject m_unSelectedBg;
    private GameObject m_selectedBg;
    private UILabel m_nameLabel;
    private bool m_bSelected;
    private bool m_bInited;

    /// <summary>
    /// 在主列表里的序号
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 没有小类，不能展开
    /// </summary>
    public bool IsSingle { get; set; }

    /// <summary>
    /// 是否展开
    /// </summary>
    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            InitInspector();
            m_bSelected = value;
            // If object 3 is null, the expanded flag still changes but nothing rotates.
            if (m_arrow != null)
            {
                // When expanded, the arrow is turned 180 degrees about z. When collapsed, it
                // returns to zero rotation.
                m_arrow.transform.localEulerAngles = value ? new Vector3(0f, 0f, 180f) : Vector3.zero;
            }
        }
    }

    /// <summary>
    /// AttributeList：0 未选中底，1 选中底，2 名称，3 箭头
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        AttributeList attrList = GetAttrList();
        m_unSelectedBg = attrList.m_lstGameObj[0];
        m_selectedBg = attrList.m_lstGameObj[1];
        m_nameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_arrow = attrList.m_lstGameObj[3];
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// 选中时显示高亮底
    /// </summary>
    public void SetBgState(bool bSelected)
    {
        // The background objects are null until InitInspector has bound them.
        InitInspector();
        m_selectedBg.SetActive(bSelected);
        m_unSelectedBg.SetActive(!bSelected);
    }

    public void SetName(string strName)
    {
        InitInspector();
        UIManager.SetLabel(m_nameLabel, strName);
    }
}
