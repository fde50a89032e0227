/*
 * A selectable gem-level button whose Selected setter shows exactly one of its two backgrounds.
 * InitInspector caches the AttributeList widgets once and is called from Awake, SetName and the
 * setter, so those can run before Awake.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 宝石合成界面的宝石等级按钮：一个可合成的宝石（Tab_ItemCompoundBase 与它的物品表数据）
/// </summary>
public class DiamondLevelItem : ComponentBase
{
    public Tab_CommonItem m_comItem;
    public Tab_ItemCompoundBase m_itemCompoundBase;

    private GameObject m_unSelectedBg;
    private GameObject m_selectedBg;
    private UILabel m_unSelectedNameLabel;
    private UILabel m_selectedNameLabel;
    private bool m_bSelected;
    private bool m_bInited;

    /// <summary>
    /// 合成目标宝石的物品 id
    /// </summary>
    public int DiamondId { get; set; }

    public bool Selected
    {
        get { return m_bSelected; }
        // SetName writes the same text to both labels, so the name reads the same whichever
        // background the setter shows.
        set
        {
            InitInspector();
            m_bSelected = value;
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }
    }

    /// <summary>
    /// AttributeList：0 未选中底，1 选中底，2 未选中名称，3 选中名称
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
        m_unSelectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_selectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void SetName(string strName)
    {
        InitInspector();
        UIManager.SetLabel(m_unSelectedNameLabel, strName);
        UIManager.SetLabel(m_selectedNameLabel, strName);
    }
}
