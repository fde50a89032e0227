/*
 * One row in a gem list. Init fills a pooled item icon with the gem id, count and CuiLianLevel,
 * colours the name by quality, and shows a score that sums each attribute value weighted by its
 * Tab_AttrPowerBase ratio. Pressing the row shows the selected background and releasing it shows
 * the unselected one. The pooled icon is returned in OnPreDestroy under the same key it was taken
 * with.
 */
using UnityEngine;
using Games.Item;
using Garrevex;
using System;

public class DiamondTableItem : ComponentBase {

    public GameObject m_unSelectedBg;

    public GameObject m_selectedBg;

    private Transform m_ItemRoot;
    public UIItemCtrl m_itemCtrl;
    #region 可升级状态下的参数
    public GameObject m_canLevelUpContainer;
    public UILabel m_levelUpLabel;
    public UILabel m_propertyDescLabel;
    #endregion

    #region 不可升级状态下的参数
    public GameObject m_canNotLevelUpContainer;
    public UIGrid m_grid;
    #endregion

    public CItem item_diamond;

    public GameObject m_arrow;

    public CItem m_equipInfo;

    public int SlotIndex { get; set; }

    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    private void SetAttributes()
    {
        // 获得资源。
        AttributeList attribute = GetAttrList();
        m_unSelectedBg = attribute.m_lstGameObj[0];
        m_selectedBg = attribute.m_lstGameObj[1];
        m_ItemRoot = attribute.m_lstGameObj[2].transform;
        m_canLevelUpContainer = attribute.m_lstGameObj[3];
        m_canNotLevelUpContainer = attribute.m_lstGameObj[4];
        m_levelUpLabel = attribute.m_lstGameObj[5].GetComponent<UILabel>();
        m_propertyDescLabel = attribute.m_lstGameObj[6].GetComponent<UILabel>();
        m_arrow = attribute.m_lstGameObj[7];

        // The grid belongs to the container that Init always hides.
        m_grid = m_canNotLevelUpContainer.GetComponent<UIGrid>();
        GameObject squareItemSmall = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big);
        // The icon is taken from GameObjPool under the key "SquareItemBig". OnPreDestroy must put
        // it back under that same key.
        m_itemCtrl = Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemBig", m_ItemRoot, true, squareItemSmall);

        UIEventTrigger compTrigger = gameObject.GetComponent<UIEventTrigger>();
        compTrigger.onPress.Add(new EventDelegate(OnDiamondTableItemPress));
        compTrigger.onRelease.Add(new EventDelegate(OnDiamondTableItemRelease));
    }

    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
        Singleton<GameObjPool>.Instance.Put<UIItemCtrl>("SquareItemBig", m_itemCtrl!=null?m_itemCtrl.transform:null);
    }

    /// <summary>
    /// Selection is stored only as which background is active. Reading the property checks the
    /// selected background.
    /// </summary>
    public bool Selected
    {
        get
        {
            return m_selectedBg.gameObject.activeSelf;
        }
        set
        {
            m_selectedBg.gameObject.SetActive(value);
            m_unSelectedBg.gameObject.SetActive(!value);
        }
    }

    public int DiamondId { get; set; }

    /// <summary>
    /// 初始化宝石合成表格所需数据。
    /// </summary>
    /// <param name="nDiamondId">宝石ID</param>
    /// <param name="nCount">数量</param>
    /// <param name="bIsLevelUp">是否是合成</param>
    public void Init(int nDiamondId, int nCount, bool bIsLevelUp, CItem vEquip, int nSlotIndex, int cujilianLevel)
    {
        DiamondId = nDiamondId;
        m_equipInfo = vEquip;
        SlotIndex = nSlotIndex;
        CItem cItem = new CItem();
        m_canLevelUpContainer.SetActive(true);
        m_canNotLevelUpContainer.SetActive(false);
        // The arrow is shown only when the row is marked as a level-up.
        m_arrow.SetActive(bIsLevelUp);

        Tab_DiamondBase diamondBase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(nDiamondId);
        cItem.ItemId = diamondBase.Id;
        cItem.ItemCount = nCount;
        cItem.CuiLianLevel = cujilianLevel;
        m_itemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(1103));
        m_itemCtrl.SetBtnOnClickNoneBtn();
        m_itemCtrl.SetShowGetWay(false);

        UIManager.SetLabel(m_levelUpLabel, cItem.GetName());
        string strColor = Utils.GetItemNameColor(cItem.GetQuality());
        m_levelUpLabel.color = Utils.GetColorByString(strColor);
        float totalProperty = 0f;

        for (int i = 0; i < diamondBase.AttributeIDList.Count; ++i)
        {
            // Attributes without a Tab_AttrPowerBase row add nothing. For example, 100 at ratio
            // 1.5 plus 50 at ratio 2 gives 250.
            Tab_AttrPowerBase attributeProp = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(diamondBase.AttributeIDList[i]);
            if (attributeProp != null)
            {
                totalProperty += (attributeProp.Ratio * diamondBase.AttributeValueList[i]);
            }
        }
        // Convert.ToInt32 rounds a float to the nearest integer, and halves go to the even
        // neighbour, so 250.5 shows as 250.
        UIManager.SetLabel(m_propertyDescLabel, StrDictionary.GetClientDictionaryString(1639) + Convert.ToInt32(totalProperty).ToString());
    }

    public void OnDiamondTableItemPress()
    {        
        Selected = true;
    }

    public void OnDiamondTableItemRelease()
    {
        Selected = false;
    }
}
