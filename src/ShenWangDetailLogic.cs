/*
 * Drives the detail panel for one hero: name, combat value, an equipment red point, and two tabs,
 * Attr and Equip, that switch their panels and select marks. The parent calls UpdateView with a
 * hero. ShowTab then passes the hero id to the sub-views, each added to its panel the first time
 * it is needed, and on the Attr tab it fills a pooled row of equipment states. Equipment events
 * refresh the red point and the combat value, and on the Attr tab the states too. An m_HeroId of
 * -1 means no hero is set yet, so the tabs switch but nothing is filled.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神网殿详细面板 (left panel of ShenWangDianMainLogic) for one hero of a group, with two tabs: Attr
/// (the hero's legend and skill, ShenWangLegendLogic; the group's bond, ShenWangFetterLogic; and
/// the state of each of the hero's equipment, ShenWangItemFourth) and Equip (ShenWangEquipLogic).
/// </summary>
public class ShenWangDetailLogic : ComponentBase
{
    private ShenWangDianData m_ShenWangDianData;
    /// <summary>
    /// -1 until UpdateView sets a hero.
    /// </summary>
    private int m_HeroId;
    private GameDefine_Globe.ShenWangDianDetailTag m_CurTag;

    private ShenWangLegendLogic m_LegendLogic;
    private ShenWangFetterLogic m_FetterLogic;
    private ShenWangEquipLogic m_EquipLogic;
    /// <summary>
    /// Pooled equipment-state entries, reused by index.
    /// </summary>
    private readonly List<ShenWangItemFourth> m_EquipStateItems = new List<ShenWangItemFourth>();

    private GameObject m_Panel_Attr;
    private GameObject m_Panel_Legend;
    private GameObject m_Panel_Fetter;
    private UIGrid m_Grid_EquipState;
    private GameObject m_Obj_EquipStateItem;
    private GameObject m_Panel_Equip;
    private GameObject m_Obj_AttrSelect;
    private GameObject m_Obj_EquipSelect;
    private GameObject m_Obj_EquipRedPoint;

    private UILabel m_Lb_Name;
    private UILabel m_Lb_Combat;

    private UIButton m_Btn_Attr;
    private UIButton m_Btn_Equip;

    #region unity回调函数

    public override void Awake()
    {
        // The references must be bound first: InitData hides the state template and BindEvents
        // needs the buttons.
        InitAttributes();
        InitData();
        BindEvents();
        // Registers the equipment events right away.
        OnEnable();
    }

    private void InitData()
    {
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_HeroId = -1;
        m_CurTag = GameDefine_Globe.ShenWangDianDetailTag.Attr;
        // The template is hidden; only its copies show.
        m_Obj_EquipStateItem.SetActive(false);
    }

    #endregion

    #region 接口

    /// <summary>Shows hero heroId of group groupId on the tab given.</summary>
    public void UpdateView(int groupId, int heroId, GameDefine_Globe.ShenWangDianDetailTag tag)
    {
        m_HeroId = heroId;

        Tab_HuanJingBase hero = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(heroId);
        // A missing hero row leaves the name empty.
        UIManager.SetLabel(m_Lb_Name, hero != null ? hero.Name : string.Empty);
        UIManager.SetLabel(m_Lb_Combat, m_ShenWangDianData.GetShenWangHeroCombatValue(heroId).ToString());
        // The red point shows when CheckShenWangHeroEquipHint is true for this hero.
        UIChecker.SetActive(m_Obj_EquipRedPoint, m_ShenWangDianData.CheckShenWangHeroEquipHint(heroId));

        // The given tab is filled even when it is already the one shown, so a new hero always
        // refreshes it.
        ShowTab(tag);
    }

    /// <summary>Hides both tabs (the panel goes back to the overview).</summary>
    public void CloseAllPanel()
    {
        // m_CurTag is left as it was.
        UIChecker.SetActive(m_Panel_Attr, false);
        UIChecker.SetActive(m_Panel_Equip, false);
    }

    #endregion

    private void ShowTab(GameDefine_Globe.ShenWangDianDetailTag tag)
    {
        m_CurTag = tag;
        bool isEquip = tag == GameDefine_Globe.ShenWangDianDetailTag.Equip;
        UIChecker.SetActive(m_Panel_Attr, !isEquip);
        UIChecker.SetActive(m_Panel_Equip, isEquip);
        UIChecker.SetActive(m_Obj_AttrSelect, !isEquip);
        UIChecker.SetActive(m_Obj_EquipSelect, isEquip);
        // Without a hero, only the panels and marks switch.
        if (m_HeroId < 0)
        {
            return;
        }

        if (isEquip)
        {
            // Each sub-view is added on first use and reused after that.
            if (m_EquipLogic == null)
            {
                m_EquipLogic = CheckAndAddComp<ShenWangEquipLogic>(m_Panel_Equip);
            }
            m_EquipLogic.UpdateView(m_HeroId);
            return;
        }

        if (m_LegendLogic == null)
        {
            m_LegendLogic = CheckAndAddComp<ShenWangLegendLogic>(m_Panel_Legend);
        }
        m_LegendLogic.UpdateView(m_HeroId);
        if (m_FetterLogic == null)
        {
            m_FetterLogic = CheckAndAddComp<ShenWangFetterLogic>(m_Panel_Fetter);
        }
        m_FetterLogic.UpdateView(m_HeroId);
        // The equipment states sit on the Attr tab and are refreshed with it.
        UpdateEquipStates();
    }

    private void UpdateEquipStates()
    {
        List<Tab_HuanJingEquip> equips = m_ShenWangDianData.GetEquipDataList(m_HeroId);
        // A null list counts as no equipment, so every entry is hidden.
        int count = equips != null ? equips.Count : 0;
        for (int i = 0; i < count; i++)
        {
            if (i >= m_EquipStateItems.Count)
            {
                GameObject go = NGUITools.AddChild(m_Grid_EquipState.gameObject, m_Obj_EquipStateItem);
                m_EquipStateItems.Add(CheckAndAddComp<ShenWangItemFourth>(go));
            }
            UIChecker.SetActive(m_EquipStateItems[i].gameObject, true);
            // Each entry gets the hero and its equipment's ID.
            m_EquipStateItems[i].UpdateItem(m_HeroId, equips[i].ID);
        }
        for (int i = count; i < m_EquipStateItems.Count; i++)
        {
            UIChecker.SetActive(m_EquipStateItems[i].gameObject, false);
        }
        m_Grid_EquipState.Reposition();
    }

    /// <summary>Equipment was activated or its slots changed: the states and the red point follow.</summary>
    private void OnEquipChanged()
    {
        if (m_HeroId < 0)
        {
            return;
        }
        UIChecker.SetActive(m_Obj_EquipRedPoint, m_ShenWangDianData.CheckShenWangHeroEquipHint(m_HeroId));
        UIManager.SetLabel(m_Lb_Combat, m_ShenWangDianData.GetShenWangHeroCombatValue(m_HeroId).ToString());
        // On the Equip tab only the red point and the combat value change here.
        if (m_CurTag == GameDefine_Globe.ShenWangDianDetailTag.Attr)
        {
            UpdateEquipStates();
        }
    }

    private void Btn_Attr_OnClick()
    {
        // A click on the tab already shown does nothing, not even the sound.
        if (m_CurTag == GameDefine_Globe.ShenWangDianDetailTag.Attr)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ShowTab(GameDefine_Globe.ShenWangDianDetailTag.Attr);
    }

    private void Btn_Equip_OnClick()
    {
        if (m_CurTag == GameDefine_Globe.ShenWangDianDetailTag.Equip)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ShowTab(GameDefine_Globe.ShenWangDianDetailTag.Equip);
    }

    public override void OnDestroy()
    {
        // Drops the references, then unregisters the events; OnDisable uses none of those
        // references.
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenWangEquipActive, OnEquipChanged);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangEquipSlot, OnEquipChanged);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenWangEquipActive, OnEquipChanged);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangEquipSlot, OnEquipChanged);
    }

    #region 数据绑定

    private void InitAttributes()
    {
        // The indexes follow the prefab's attribute lists.
        AttributeList attributeList = transform.GetComponent<AttributeList>();

        m_Panel_Attr = attributeList.m_lstGameObj[0];
        m_Panel_Legend = attributeList.m_lstGameObj[1];
        m_Panel_Fetter = attributeList.m_lstGameObj[2];
        m_Grid_EquipState = attributeList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_Obj_EquipStateItem = attributeList.m_lstGameObj[4];
        m_Panel_Equip = attributeList.m_lstGameObj[5];
        m_Obj_AttrSelect = attributeList.m_lstGameObj[6];
        m_Obj_EquipSelect = attributeList.m_lstGameObj[7];
        m_Obj_EquipRedPoint = attributeList.m_lstGameObj[8];

        m_Lb_Name = attributeList.m_lstLabel[0];
        m_Lb_Combat = attributeList.m_lstLabel[1];

        m_Btn_Attr = attributeList.m_lstUIButton[0];
        m_Btn_Equip = attributeList.m_lstUIButton[1];
    }

    private void BindEvents()
    {
        m_Btn_Attr.onClick.Add(new EventDelegate(this.Btn_Attr_OnClick));
        m_Btn_Equip.onClick.Add(new EventDelegate(this.Btn_Equip_OnClick));
    }

    private void PartMemberDispose()
    {
        // Clears the bound references. The pooled entries and the sub-views are kept.
        m_Panel_Attr = null;
        m_Panel_Legend = null;
        m_Panel_Fetter = null;
        m_Grid_EquipState = null;
        m_Obj_EquipStateItem = null;
        m_Panel_Equip = null;
        m_Obj_AttrSelect = null;
        m_Obj_EquipSelect = null;
        m_Obj_EquipRedPoint = null;

        m_Lb_Name = null;
        m_Lb_Combat = null;

        m_Btn_Attr = null;
        m_Btn_Equip = null;
    }

    #endregion
}
