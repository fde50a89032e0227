/*
 * A sub-category button of the compound list. It carries the grade, target item or step-up row it
 * stands for, and shows a lock with the unlock level when it is not yet unlocked. InitInspector
 * binds seven child objects from the AttributeList once, either in Awake or on the first setter
 * call. SetName writes the same text to both name labels, so whichever label is visible is
 * correct.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 装备合成界面的小类按钮：普通装备的品阶、特殊合成的目标物品或太古升阶。
/// 未解锁的显示锁和解锁等级（巅峰等级带图标）。
/// </summary>
public class EquipSubTableItem : ComponentBase
{
    public EquipTypeItem.EEquipType m_equipType = EquipTypeItem.EEquipType.Normal;

    /// <summary>
    /// 特殊合成的目标
    /// </summary>
    public Tab_CommonItem m_commonItem;
    public Tab_ItemCompoundBase m_itemCompoundBase;

    /// <summary>
    /// 是否普通金装（决定品阶的解锁等级）
    /// </summary>
    public bool m_isNormalGold;

    /// <summary>
    /// These public fields are reassigned by InitInspector from objects 2 to 6. Any value set
    /// before that first call is replaced.
    /// </summary>
    public UILabel m_unSelectedNameLabel;
    public UILabel m_selectedNameLabel;
    public UILabel m_unlockLevelLabel;
    public GameObject m_lockIcon;
    public UISprite m_dianFengIcon;

    private GameObject m_unSelectedBg;
    private GameObject m_selectedBg;
    private bool m_bSelected;
    private bool m_bInited;

    /// <summary>
    /// 在小类列表里的序号
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 即将解锁（还不能选）
    /// </summary>
    public bool IsAboutToUnLock { get; set; }

    /// <summary>
    /// 普通装备的品阶
    /// </summary>
    public int PinJie { get; set; }

    /// <summary>
    /// 太古升阶时的表数据
    /// </summary>
    public Tab_ItemStepUpBase ItemStepUpBase { get; set; }

    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            InitInspector();
            m_bSelected = value;
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
            // The selected-name label can be null when object 3 has no UILabel.
            if (m_selectedNameLabel != null)
            {
                m_selectedNameLabel.gameObject.SetActive(value);
            }
            // The unselected label stays visible while selected if there is no selected label.
            // That way the button always shows a name.
            m_unSelectedNameLabel.gameObject.SetActive(!value || m_selectedNameLabel == null);
        }
    }

    /// <summary>
    /// AttributeList：0 未选中底，1 选中底，2 未选中名称，3 选中名称，4 解锁等级，5 锁，6 巅峰图标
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
        m_unlockLevelLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_lockIcon = attrList.m_lstGameObj[5];
        m_dianFengIcon = attrList.m_lstGameObj[6].GetComponent<UISprite>();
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
