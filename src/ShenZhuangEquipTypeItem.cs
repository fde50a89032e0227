using Garrevex;
using UnityEngine;

/// <summary>
/// A main entry of the shen zhuang compound list (an equip compound type, or a ring, step-up or
/// hong meng item compound type). Selected means the entry is expanded (its arrow turns down);
/// SetBgState lights its background. The attribute list: objects 0 normal background, 1 lit
/// background, 2 arrow; label 0 the name.
/// </summary>
public class ShenZhuangEquipTypeItem : ComponentBase
{
    public enum EEquipType
    {
        ShenZhuangEquip,    // 神装
        ShenZhuangRing,     // 神装戒指
        ShenZhuangStepUp,   // 神装进阶
        HongMengWeapond,    // 鸿蒙武器
        HongMengStepUp,     // 鸿蒙进阶
    }

    public int Index;
    public bool IsSingle;
    public EEquipType m_equipType;
    public Tab_EquipCompoundTypeShenZhuang m_equipCompoundType;
    public Tab_ItemCompoundType m_itemCompoundType;
    public GameObject m_arrow;

    private GameObject m_unSelectedBg;
    private GameObject m_selectedBg;
    private UILabel m_nameLabel;
    private bool m_bSelected;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_unSelectedBg = attr.m_lstGameObj[0];
        m_selectedBg = attr.m_lstGameObj[1];
        m_arrow = attr.m_lstGameObj[2];
        m_nameLabel = attr.m_lstLabel[0];
    }

    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            m_bSelected = value;
            if (m_arrow != null)
                m_arrow.transform.localRotation = Quaternion.Euler(0f, 0f, m_bSelected ? -90f : 0f);
        }
    }

    public void SetBgState(bool bLit)
    {
        m_selectedBg.SetActive(bLit);
        m_unSelectedBg.SetActive(!bLit);
    }

    public void SetName(string strName)
    {
        UIManager.SetLabel(m_nameLabel, strName);
    }
}
