using Garrevex;
using UnityEngine;

/// <summary>
/// A sub entry of the shen zhuang compound list: a tier (PinJie) of an equip type, an item
/// compound, or a step-up row. It may show as "about to unlock" with its unlock level and a lock
/// icon, which the panel sets through the widgets below. The attribute list: objects 0 normal
/// background, 1 selected background, 2 lock icon, 3 the dian feng icon; labels 0 the name when not
/// selected, 1 the name when selected, 2 the unlock level.
/// </summary>
public class ShenZhuangEquipSubTableItem : ComponentBase
{
    public int Index;
    public int PinJie;
    public bool IsAboutToUnLock;
    public bool m_isNormalGold;
    public ShenZhuangEquipTypeItem.EEquipType m_equipType;
    public Tab_CommonItem m_commonItem;
    public Tab_ItemCompoundBase m_itemCompoundBase;
    public Tab_ItemStepUpBase ItemStepUpBase;

    public UILabel m_unSelectedNameLabel;
    public UILabel m_unlockLevelLabel;
    public GameObject m_lockIcon;
    public UISprite m_dianFengIcon;

    private GameObject m_unSelectedBg;
    private GameObject m_selectedBg;
    private UILabel m_selectedNameLabel;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_unSelectedBg = attr.m_lstGameObj[0];
        m_selectedBg = attr.m_lstGameObj[1];
        m_lockIcon = attr.m_lstGameObj[2];
        m_dianFengIcon = attr.m_lstGameObj[3].GetComponent<UISprite>();
        m_unSelectedNameLabel = attr.m_lstLabel[0];
        m_selectedNameLabel = attr.m_lstLabel[1];
        m_unlockLevelLabel = attr.m_lstLabel[2];
    }

    public bool Selected
    {
        get { return m_selectedBg.activeSelf; }
        set
        {
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
            m_selectedNameLabel.gameObject.SetActive(value);
            m_unSelectedNameLabel.gameObject.SetActive(!value);
        }
    }

    public void SetName(string strName)
    {
        UIManager.SetLabel(m_unSelectedNameLabel, strName);
        UIManager.SetLabel(m_selectedNameLabel, strName);
    }
}
