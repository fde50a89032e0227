/*
 * A gem category button: the Selected setter swaps its backgrounds and turns the arrow, and
 * SetState sets its name and shows the arrow only for categories that expand. InitInspector caches
 * the AttributeList widgets once and is called from Awake, SetState and the setter, so each can
 * run before Awake.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 宝石合成界面左侧的宝石大类按钮（Tab_ItemCompoundType）。只有一个等级的大类为单层菜单，不展开。
/// </summary>
public class DiamondTypeItem : ComponentBase
{
    public Tab_ItemCompoundType m_itemCompoundType;

    private GameObject m_unSelectedBg;
    private GameObject m_selectedBg;
    private UILabel m_nameLabel;
    private GameObject m_arrow;
    private bool m_bSelected;
    private bool m_bInited;

    /// <summary>
    /// 在主列表里的序号
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 单层菜单（不展开）
    /// </summary>
    public bool IsSingle { get; private set; }

    /// <summary>
    /// 选中（展开）
    /// </summary>
    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            InitInspector();
            m_bSelected = value;
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
            if (m_arrow != null)
            {
                // Selecting turns the arrow 180 degrees about z and deselecting returns it to
                // zero; the null check covers an empty arrow entry in the AttributeList.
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
    /// 设置名称和是否单层菜单（单层菜单不显示箭头）
    /// </summary>
    public void SetState(string strName, bool bIsSingle)
    {
        InitInspector();
        IsSingle = bIsSingle;
        UIManager.SetLabel(m_nameLabel, strName);
        if (m_arrow != null)
        {
            // A single-level category hides its arrow, but the Selected setter still rotates it
            // while it is hidden.
            m_arrow.SetActive(!bIsSingle);
        }
    }
}
