/*
 * Shows a character attribute introduction panel, with tab buttons on the left and a scrolling
 * grid of attribute rows on the right. Each row holds a name, a formatted value and a description.
 * Awake wires the UI references from the inherited attribute list. Init then captures the local
 * and viewed-player attribute sources, builds the row lists from the Tab_PropertyIntro table and
 * selects the first tab. A tab click hides the current rows, fills one row per table entry of the
 * chosen group and lays the grid out again. Each value is looked up by the row's ID in a
 * per-attribute switch, reading either the local player's data or the other-player data depending
 * on IsOtherPlayer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Object = UnityEngine.Object;

/// <summary>
/// Relies on the inherited GetAttrList for its wiring and on CheckAndAddComp for every PropTypeBtn
/// and PropertyDetailInfo lookup, using the component that call returns.
/// </summary>
public class PropertyIntroPanel : ComponentBase
{
    /// <summary>
    /// Template for one right-hand row; SetAttributes reassigns this and the following UI
    /// references from the attribute list during Awake, replacing any value set in the inspector.
    /// </summary>
    public GameObject m_prfbPropDetailItem;                      //属性详细描述单元体预设体
    public UIGrid m_leftGrid;                                     //属性分类原件列表组件对象
    public Transform m_leftGridTr;                                //属性分类原件列表
    public UIGrid m_rightGrid;                    //属性列表
    public UIScrollView m_rightScrollView;        //右侧滚动列表
    /// <summary>
    /// Extra node created under this panel's GameObject and handed, together with the right grid,
    /// to NGUITools.HideChildren and NGUITools.GetChild whenever rows are refreshed.
    /// </summary>
    private GameObject itemRoot01;
    /// <summary>
    /// Set by the caller before rows are filled; true routes every row value through
    /// GetOtherPlayerValueTxt, false through GetMainPlayerValueTxt.
    /// </summary>
    public bool IsOtherPlayer = false;             //是否查看他人
    private const int PROPERTY_DESC_STR_DICT_ID_STA = 20000;
    /// <summary>
    /// Read from GameManager at each Init; the value methods dereference these, so Init has to run
    /// before any row is filled.
    /// </summary>
    private RoleAttrData m_roleAttrData;
    private OtherPlayerData m_OtherRoleAttrData;
    /// <summary>
    /// Rows of the Tab_PropertyIntro table split by Type, in table order: tab index 0 shows the
    /// base list, any other tab index shows the advance list.
    /// </summary>
    private List<Tab_PropertyIntro> m_lstBaseProperty;
    private List<Tab_PropertyIntro> m_lstAdvanceProperty;
    private bool m_bInited;
    /// <summary>
    /// Tab whose Selected flag is currently true, kept so the next click can clear it; null until
    /// the first click, which InitTabBtns triggers itself.
    /// </summary>
    private PropTypeBtn m_currentSelectBtn;

    /// <summary>
    /// Resolves the UI references on Awake; Init and the tab handler read them, so they rely on
    /// Awake having run first.
    /// </summary>
    public override void Awake()
    {
        // 设置控件属性
        SetAttributes();
    }

    /// <summary>
    /// Maps the inherited attribute list by fixed position: slot 0 row prefab, 1 left grid, 2 right
    /// grid, 3 scroll view. Reordering those objects in the list breaks the mapping, and a list
    /// shorter than four entries makes the indexing throw.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList lAl = GetAttrList();

        m_prfbPropDetailItem = lAl.m_lstGameObj[0];
        m_leftGrid = lAl.m_lstGameObj[1].GetComponent<UIGrid>();
        // Cached transform of the left grid; its children are the tab buttons, counted here and
        // again in InitTabBtns.
        m_leftGridTr = m_leftGrid.transform;
        m_rightGrid = lAl.m_lstGameObj[2].GetComponent<UIGrid>();
        m_rightScrollView = lAl.m_lstGameObj[3].GetComponent<UIScrollView>();

        // The null check keeps a repeated call from creating a second node under the panel.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

        // Ensures PropertyDetailInfo is present on the row prefab itself; each row is still passed
        // through CheckAndAddComp again when it is filled.
        CheckAndAddComp<PropertyDetailInfo>(m_prfbPropDetailItem, true);
        // Gives each existing tab child a PropTypeBtn; the number of tabs is simply the number of
        // children under the left grid, no table drives it.
        for (int i = 0; i < m_leftGridTr.childCount; i++)
        {
            CheckAndAddComp<PropTypeBtn>(m_leftGridTr.GetChild(i).gameObject, true);
        }

    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void Init()
    {
        // Both sources are re-read on every call, even when the lists below are not rebuilt, so
        // reopening the panel picks up whatever data objects GameManager holds now.
        m_roleAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
        m_OtherRoleAttrData = GameManager.gameManager.OtherPlayerData;
        if (!m_bInited)
        {
            // Both lists come from the same table through GetPropertyListByType, one full pass
            // each, with the enum converted to int because Type is compared as an int.
            m_lstBaseProperty = GetPropertyListByType((int)EPropertyIntroType.BaseProperty);
            m_lstAdvanceProperty = GetPropertyListByType((int)EPropertyIntroType.AdvanceProperty);
        }

        // Runs last because selecting the first tab immediately fills rows from the two lists and
        // the attribute sources set above.
        InitTabBtns();
    }

    /// <summary>
    /// 获取指定类型属性列表
    /// </summary>
    /// <param name="nType"></param>
    /// <returns></returns>
    private List<Tab_PropertyIntro> GetPropertyListByType(int nType)
    {
        // Linear scan over every table row, keeping those whose Type equals nType, in table order;
        // e.g. rows of Type 1, 2, 1 filtered with 1 give the first and third. No match yields an
        // empty list, never null, which renders as an empty tab.
        List<Tab_PropertyIntro> result = new List<Tab_PropertyIntro>();
        List<Tab_PropertyIntro> lstData = DataInstance<Tab_PropertyIntro>.Instance.ListData;
        for (int i = 0; i < lstData.Count; i++)
        {
            if (lstData[i].Type == nType)
            {
                result.Add(lstData[i]);
            }
        }
        return result;
    }

    #region 左侧Tab按钮
    /// <summary>
    /// Hooks every tab child and selects tab 0. onClick is assigned, not added to, so calling Init
    /// again replaces the handler instead of stacking a second one.
    /// </summary>
    private void InitTabBtns()
    {
        //显示添加属性tab
        int btnCount = m_leftGridTr.childCount;
        PropTypeBtn btn;
        for (int i = 0; i < btnCount; i++)
        {
            // CheckAndAddComp is called again here because its returned component is needed;
            // SetAttributes only ensured it exists.
            btn = CheckAndAddComp<PropTypeBtn>(m_leftGridTr.GetChild(i).gameObject, true);
            UIEventListener.Get(btn.gameObject).onClick = TabBtnOnClick;
            // Index is set before the i == 0 click below, since TabBtnOnClick reads it to pick the
            // base or advance list; with no children nothing is selected and the right grid keeps
            // its earlier rows.
            btn.Index = i;
            if (i == 0)
                TabBtnOnClick(btn.gameObject);
        }
    }

    /// <summary>
    /// Tab按钮点击
    /// </summary>
    /// <param name="vGo"></param>
    private void TabBtnOnClick(GameObject vGo)
    {
        // Plays the click sound on every call, including the programmatic first-tab selection from
        // InitTabBtns.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // A null sender returns here, after the sound, leaving the current selection and rows
        // unchanged.
        if (vGo == null) return;
        // Clears the previous tab's highlight first; clicking the already selected tab sets it
        // false and then true again and rebuilds the same rows.
        if (m_currentSelectBtn != null)
        {
            m_currentSelectBtn.Selected = false;
        }
        // The sender's PropTypeBtn becomes the current tab, and its Index, assigned in
        // InitTabBtns, decides which list is shown.
        m_currentSelectBtn = CheckAndAddComp<PropTypeBtn>(vGo, true);
        m_currentSelectBtn.Selected = true;

        //隐藏属性信息
        NGUITools.HideChildren(m_rightGrid, itemRoot01, 0);

        //显示基本属性
        GameObject tmpObj;
        PropertyDetailInfo tmpInfo;
        // Index 0 shows the base list; every other index, not only 1, falls to the advance list.
        if (m_currentSelectBtn.Index == 0)
        {
            for (int i = 0; i < m_lstBaseProperty.Count; i++)
            {
                // Each row is taken through NGUITools.GetChild with the grid, itemRoot01 and the
                // prefab, then activated explicitly, since the hide step above may have left it
                // inactive.
                tmpObj = NGUITools.GetChild(m_rightGrid.gameObject, itemRoot01, m_prfbPropDetailItem);
                tmpObj.SetActive(true);
                // The component is fetched per row rather than assumed, so a row lacking
                // PropertyDetailInfo gets one before its labels are written.
                tmpInfo = CheckAndAddComp<PropertyDetailInfo>(tmpObj, true);
                InitPropertyDetailInfo(tmpInfo, m_lstBaseProperty[i]);
            }
        }
        //显示进阶属性
        else
        {
            // Same filling loop for the advance list, so the number of active rows follows the
            // size of whichever list is chosen.
            for (int i = 0; i < m_lstAdvanceProperty.Count; i++)
            {
                tmpObj = NGUITools.GetChild(m_rightGrid.gameObject, itemRoot01, m_prfbPropDetailItem);
                tmpObj.SetActive(true);
                tmpInfo = CheckAndAddComp<PropertyDetailInfo>(tmpObj, true);
                InitPropertyDetailInfo(tmpInfo, m_lstAdvanceProperty[i]);
            }
        }

        // Repositioning after all rows are active lays them out in order; resetting the scroll
        // view afterwards returns it to its start, so a shorter list isn't left scrolled past its
        // end.
        m_rightGrid.Reposition();
        m_rightScrollView.ResetPosition();
    }
    #endregion

    /// <summary>
    /// 初始化属性详情界面
    /// </summary>
    /// <param name="vDetailInfo"></param>
    /// <param name="vPropertyInfo"></param>
    private void InitPropertyDetailInfo(PropertyDetailInfo vDetailInfo, Tab_PropertyIntro vPropertyInfo)
    {
        string valueStr = string.Empty;
        // The data source is chosen per row from IsOtherPlayer at fill time, so changing the flag
        // only affects rows filled afterwards.
        if (!IsOtherPlayer)
        {
            valueStr = GetMainPlayerValueTxt(vDetailInfo, vPropertyInfo);
        }
        else
        {
            valueStr = GetOtherPlayerValueTxt(vDetailInfo, vPropertyInfo);
        }

        //设置属性值
        vDetailInfo.m_valueLabel.text = valueStr;
        // The description comes straight from the table row's Intro text whoever is viewed; the
        // value methods above also write the name label as a side effect.
        vDetailInfo.m_descLabel.text = vPropertyInfo.Intro; //设置属性描述
    }

    /// <summary>
    /// 获取主角属性值Label
    /// </summary>
    /// <param name="vDetailInfo"></param>
    /// <param name="vPropertyInfo"></param>
    /// <returns></returns>
    private string GetMainPlayerValueTxt(PropertyDetailInfo vDetailInfo, Tab_PropertyIntro vPropertyInfo)
    {
        System.Text.StringBuilder valueLabelSb = new System.Text.StringBuilder();
        // The table row ID is cast to EPropertyType, so table IDs must match the enum's numeric
        // values; an ID with no case below returns an empty string, and the row then shows only
        // its name and description.
        EPropertyType attrX = (EPropertyType)vPropertyInfo.ID;
        // For every ID except PAttack and MAttack the name label is looked up in the client string
        // dictionary using the ID itself; those two choose their label inside the switch.
        if (EPropertyType.EProperty_PAttack != attrX && EPropertyType.EProperty_MAttack != attrX)
        {
            valueLabelSb.Append("#{").Append((int)attrX).Append("}");
            vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)attrX); //属性单元体名字
        }

        string valueStr = string.Empty;
        switch (attrX)
        {
            case EPropertyType.EProperty_HpMax: //最大生命
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.MaxHP, EPropertyType.EProperty_HpMax);
                break;
            case EPropertyType.EProperty_PAttack: //物理（魔法）攻击
                // The attack row depends on the local player's base-attribute row found by
                // RoleBaseID. If that row exists and its AttackType is physical, the label and
                // format use PAttack. Otherwise, including when no row is found, they use MAttack
                // and dictionary key 2. Both branches display the same PMAttack number.
                Tab_RoleBaseAttr m_baseSelfAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(ObjManager.GetInstance().MainPlayer.BaseAttr.RoleBaseID);
                if (m_baseSelfAttr != null && m_baseSelfAttr.AttackType == (int)EM_ATAT_TYPE.ATK_TYPE_PHYSIC)
                {
                    valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.EProperty_PAttack);
                    valueLabelSb.Remove(0, valueLabelSb.Length);
                    valueLabelSb.Append("#{").Append((int)attrX).Append("}");
                    vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)attrX); //属性单元体名字(物理/魔法攻击)
                }
                else
                {
                    valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
                    valueLabelSb.Remove(0, valueLabelSb.Length);
                    valueLabelSb.Append("#{").Append(2).Append("}");
                    vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString(2); //属性单元体名字(物理/魔法攻击)
                }
                break;
            // MAttack always shows the shared PMAttack value named by dictionary key 2, whatever
            // the player's attack type.
            case EPropertyType.EProperty_MAttack:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
                valueLabelSb.Remove(0, valueLabelSb.Length);
                valueLabelSb.Append("#{").Append(2).Append("}");
                vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString(2); //属性单元体名字(物理/魔法攻击)
                break;
            case EPropertyType.EProperty_Hit: //命中
                // Hit, Miss, Critical, Penetrate and Tenacity pass their own enum constant
                // explicitly; from CritDamInc on, attrX is passed, which is the same value inside
                // its case.
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.Hit, EPropertyType.EProperty_Hit);
                break;
            case EPropertyType.EProperty_Miss: //闪避
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.Miss, EPropertyType.EProperty_Miss);
                break;
            case EPropertyType.EProperty_Critical: //暴击
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.Critical, EPropertyType.EProperty_Critical);
                break;
            case EPropertyType.EProperty_Penetrate: //破击
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.Penetrate, EPropertyType.EProperty_Penetrate);
                break;
            case EPropertyType.EProperty_Tenacity: //坚韧
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.Tenacity, EPropertyType.EProperty_Tenacity);
                break;
            case EPropertyType.EProperty_CritDamInc: //暴击伤害增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.CritDamInc, attrX);
                break;
            case EPropertyType.EProperty_CritDamDec: //暴击伤害减免
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.CritDamDec, attrX);
                break;
            case EPropertyType.EProperty_MoveSpeed: //移动速度
                // Scaled by 20 and truncated to long before formatting, e.g. a MoveSpeed of 3.5
                // shows 70, while 0.26 gives 5.2 and shows 5. It is read from MainPlayerBaseAttr,
                // not from the attribute data captured in Init.
                valueStr = UIManager.GetAttrValueTxt((long)(GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.MoveSpeed * 20f), attrX);
                break;
            case EPropertyType.EProperty_HpMaxPercent: //最大生命百分比增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.HpMaxPercent, attrX);
                break;
            case EPropertyType.EProperty_PAttackPercent: //物理攻击百分比增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PAttackPercent, attrX);
                break;
            case EPropertyType.EProperty_MAttackPercent: //法术攻击百分比增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.MAttackPercent, attrX);
                break;
            case EPropertyType.EProperty_DamageIncPercent: //全部攻击百分比增加
                // This and a few other cases use getters instead of stored fields, such as
                // GetDamageIncPercent and GetPMDamageDecPercent, so the shown value is computed at
                // fill time.
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GetDamageIncPercent(), attrX);
                break;
            case EPropertyType.EProperty_PMAttack: //物理/魔法攻击
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, attrX);
                break;
            case EPropertyType.EProperty_PMDefence: //物理/魔法防御
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PMDefence, attrX);
                break;
            case EPropertyType.EProperty_PMAttackPercent: //物理/魔法攻击百分比增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttackPercent, attrX);
                break;
            case EPropertyType.EProperty_PMDefencePercent: //物理/魔法防御百分比增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PMDefencePercent, attrX);
                break;
            case EPropertyType.EProperty_PVPDamageIncPercent: //PVP伤害增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamageIncPercent, attrX);
                break;
            case EPropertyType.EProperty_PVPDamageDecPercent: //PVP伤害减免
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamageDecPercent, attrX);
                break;
            case EPropertyType.EProperty_NormalBattleHealing: //血量恢复提升
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.NormalBattleHealing, attrX);
                break;
            case EPropertyType.EProperty_PMDamageDecPercent: //物理/魔法伤害减免百分比
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GetPMDamageDecPercent(), attrX);
                break;
            case EPropertyType.EProperty_MissIncPercent: //闪避增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.MissIncPercent, attrX);
                break;
            case EPropertyType.EProperty_AttackSpeed: //攻击速度
                // The cast converts AttackSpeed to long before formatting; any fractional part, if
                // the field has one, is dropped.
                valueStr = UIManager.GetAttrValueTxt((long)m_roleAttrData.AttackSpeed, attrX);
                break;
            case EPropertyType.EProperty_StarSoulAttack: //星魂攻击力
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.StarSoulAttack, attrX);
                break;
            case EPropertyType.EProperty_MoneyDropPercent: //金币掉落率提升
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.MoneyDropPercent, attrX);
                break;
            case EPropertyType.EProperty_EquipDropPercent: //掉落装备数目提升
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.EquipDropPercent, attrX);
                break;
            case EPropertyType.EProperty_ElemAttack: //元素攻击
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ElemAttack, attrX);
                break;
            case EPropertyType.EProperty_ElemDefence: //元素防御
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ElemDefence, attrX);
                break;
            case EPropertyType.EProperty_HuiXinHitRate: //会心触发概率
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinHitRate, attrX);
                break;
            case EPropertyType.EProperty_HuiXinDamageIncPercent: //会心伤害增加
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.HXDamageIncPercent, attrX);
                break;

            // The cases from here on map one EPropertyType to the like-named field of the
            // attribute data, passing attrX itself as the format type.
            case EPropertyType.EProperty_DamageDec:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.DamageDec, attrX);
                break;
            case EPropertyType.EProperty_DamageInc:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.DamageInc, attrX);
                break;
            case EPropertyType.EProperty_ShanBiLv:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShanBiLv, attrX);
                break;
            // The DamageIncPercent7 and PMDamageDecPercent6 cases call GetDamageUpPercent and
            // GetPMDamageDownPercent, whereas GetOtherPlayerValueTxt reads stored fields for the
            // same IDs.
            case EPropertyType.EProperty_DamageIncPercent7:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GetDamageUpPercent(), attrX);
                break;
            case EPropertyType.EProperty_PMDamageDecPercent6:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GetPMDamageDownPercent(), attrX);
                break;
            case EPropertyType.EProperty_BlockPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.BlockPercent, attrX);
                break;
            case EPropertyType.EProperty_BlockIncPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.BlockIncPercent, attrX);
                break;
            case EPropertyType.EProperty_BlockDecPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.BlockDecPercent, attrX);
                break;
            case EPropertyType.EProperty_PenetrationPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PenetrationPercent, attrX);
                break;
            case EPropertyType.EProperty_SkillDamageDelPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.SkillDamageDelPercent, attrX);
                break;
            case EPropertyType.EProperty_DeCritical:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.DeCritical, attrX);
                break;
            case EPropertyType.EProperty_AttackRecoverHp:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.AttackRecoverHp, attrX);
                break;
            case EPropertyType.EProperty_SkillDamageIncPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.SkillDamageIncPercent, attrX);
                break;
            case EPropertyType.EProperty_XuanMingAttack:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.XuanMingAttack, attrX);
                break;
            case EPropertyType.EProperty_XuanMingDefence:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.XuanMingDefence, attrX);
                break;
            case EPropertyType.EProperty_ChunYangAttack:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ChunYangAttack, attrX);
                break;
            case EPropertyType.EProperty_ChunYangDefence:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ChunYangDefence, attrX);
                break;
            case EPropertyType.EProperty_WuJiAttack:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.WuJiAttack, attrX);
                break;
            case EPropertyType.EProperty_WuJiDefence:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.WuJiDefence, attrX);
                break;
            case EPropertyType.EProperty_RealmSuppressPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.RealmSuppressPercent, attrX);
                break;
            case EPropertyType.EProperty_RealmResistPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.RealmResistPercent, attrX);
                break;
            case EPropertyType.EProperty_XingHuoAttack:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuoAttack, attrX);
                break;
            case EPropertyType.EProperty_XingHuoDefense:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuoDefense, attrX);
                break;
            case EPropertyType.EProperty_XingHuiAttack:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuiAttack, attrX);
                break;
            case EPropertyType.EProperty_XingHuiDefense:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuiDefense, attrX);
                break;
            case EPropertyType.EProperty_XingHunAttack:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.XingHunAttack, attrX);
                break;
            case EPropertyType.EProperty_XingHunDefense:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.XingHunDefense, attrX);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaAttack:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaAttack, attrX);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaDefense:
                // The enum member spells Defense while the data field spells Defence; the pairing
                // is by case, not by name.
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaDefence, attrX);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaDamInc:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaDamInc, attrX);
                break;
            case EPropertyType.EProperty_GoldAttackElectric:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackElectric, attrX);
                break;
            case EPropertyType.EProperty_GoldDefencekElectric:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceElectric, attrX);
                break;
            case EPropertyType.EProperty_GoldAttackForst:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackForst, attrX);
                break;
            case EPropertyType.EProperty_GoldDefenceForst:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceForst, attrX);
                break;
            case EPropertyType.EProperty_GoldAttackSnow:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackSnow, attrX);
                break;
            case EPropertyType.EProperty_GoldDefenceSnow:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceSnow, attrX);
                break;
            case EPropertyType.EProperty_GoldAttackIce:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackIce, attrX);
                break;
            case EPropertyType.EProperty_GoldDefenceIce:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceIce, attrX);
                break;
            case EPropertyType.EProperty_GoldAttackFire:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackFire, attrX);
                break;
            case EPropertyType.EProperty_GoldDefenceFire:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceFire, attrX);
                break;
            case EPropertyType.EProperty_GoldAttackThunder:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackThunder, attrX);
                break;
            case EPropertyType.EProperty_GoldDefenceThunder:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceThunder, attrX);
                break;
            case EPropertyType.EProperty_HuiXinHitDecRate:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinHitDecRate, attrX);
                break;
            case EPropertyType.EProperty_HuiXinDamageDecPrecent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinDamageDecPercent, attrX);
                break;
            case EPropertyType.EProperty_PVPDamIncPercent1:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamIncPercent1, attrX);
                break;
            case EPropertyType.EProperty_PVPDamDelPercent1:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamDelPercent1, attrX);
                break;
            case EPropertyType.EProperty_YuanShenAddExpRate:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.YuanShenAddExpRate, attrX);
                break;

            // The ShenYu, ShenJi and God cases exist only in this method; GetOtherPlayerValueTxt
            // has no case for them, so such rows show an empty value when another player is
            // viewed.
            case EPropertyType.EProperty_ShenYuHitPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuHitPercent, attrX);
                break;
            case EPropertyType.EProperty_ShenYuMissPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuMissPercent, attrX);
                break;
            case EPropertyType.EProperty_ShenYuPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuPercent, attrX);
                break;
            case EPropertyType.EProperty_ShenYuIncPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuIncPercent, attrX);
                break;
            case EPropertyType.EProperty_ShenJiPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiPercent, attrX);
                break;
            case EPropertyType.EProperty_ShenJiDelPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDelPercent, attrX);
                break;
            case EPropertyType.EProperty_ShenJiDamIncPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDamIncPercent, attrX);
                break;
            case EPropertyType.EProperty_ShenJiDamDelPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDamDelPercent, attrX);
                break;
            case EPropertyType.EProperty_GodAttackAddPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GodAttackAddPercent, attrX);
                break;
            case EPropertyType.EProperty_GodDefenceAddPercent:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GodDefenceAddPercent, attrX);
                break;
            case EPropertyType.EProperty_GodAttackDamIncPercnet1:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GodAttackDamIncPercnet1, attrX);
                break;
            case EPropertyType.EProperty_GodDefenceDamDelPercent1:
                valueStr = UIManager.GetAttrValueTxt(m_roleAttrData.GodDefenceDamDelPercent1, attrX);
                break;
        }

        // Returned unchanged for unmatched IDs; the caller writes it to the value label as it is.
        return valueStr;
    }

    /// <summary>
    /// 获取他人属性值Label
    /// </summary>
    /// <param name="vDetailInfo"></param>
    /// <param name="vPropertyInfo"></param>
    /// <returns></returns>
    private string GetOtherPlayerValueTxt(PropertyDetailInfo vDetailInfo, Tab_PropertyIntro vPropertyInfo)
    {
        System.Text.StringBuilder valueLabelSb = new System.Text.StringBuilder();
        // Mirrors GetMainPlayerValueTxt but reads m_OtherRoleAttrData. Its case list differs: it
        // adds the ShenTong cases, and it has no case for HpMaxPercent, StarSoulAttack, the drop
        // rates, the Gold elements, YuanShenAddExpRate, ShenYu, ShenJi or God.
        EPropertyType attrX = (EPropertyType)vPropertyInfo.ID;
        // Same naming rule as the local-player method: the ID itself is the dictionary key except
        // for the two attack IDs.
        if (EPropertyType.EProperty_PAttack != attrX && EPropertyType.EProperty_MAttack != attrX)
        {
            valueLabelSb.Append("#{").Append((int)attrX).Append("}");
            vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)attrX); //属性单元体名字
        }

        string valueStr = string.Empty;
        switch (attrX)
        {
            case EPropertyType.EProperty_HpMax: //最大生命
                // Reads HpMax, the field name on the other-player data, where the local method
                // reads MaxHP.
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HpMax, EPropertyType.EProperty_HpMax);
                break;
            case EPropertyType.EProperty_PAttack: //物理（魔法）攻击
                // The attack label is chosen by MenPai rather than by a base-attribute table row.
                // Only MenPai 10 or 30 take the PAttack label and format; any other value,
                // including 0, takes MAttack with dictionary key 2. The number is PMAttack either
                // way.
                if (m_OtherRoleAttrData.MenPai == 10 || m_OtherRoleAttrData.MenPai == 30)
                {
                    valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.EProperty_PAttack);
                    valueLabelSb.Remove(0, valueLabelSb.Length);
                    valueLabelSb.Append("#{").Append((int)attrX).Append("}");
                    vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)attrX); //属性单元体名字(物理/魔法攻击)
                }
                else
                {
                    valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
                    valueLabelSb.Remove(0, valueLabelSb.Length);
                    valueLabelSb.Append("#{").Append(2).Append("}");
                    vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString(2); //属性单元体名字(物理/魔法攻击)
                }
                break;
            case EPropertyType.EProperty_MAttack:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.EProperty_MAttack);
                valueLabelSb.Remove(0, valueLabelSb.Length);
                valueLabelSb.Append("#{").Append(2).Append("}");
                vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString(2); //属性单元体名字(物理/魔法攻击)
                break;
            case EPropertyType.EProperty_Hit: //命中
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Hit, EPropertyType.EProperty_Hit);
                break;
            case EPropertyType.EProperty_Miss: //闪避
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Miss, EPropertyType.EProperty_Miss);
                break;
            case EPropertyType.EProperty_Critical: //暴击
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Critical, EPropertyType.EProperty_Critical);
                break;
            case EPropertyType.EProperty_Penetrate: //破击
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Penetrate, EPropertyType.EProperty_Penetrate);
                break;
            case EPropertyType.EProperty_Tenacity: //坚韧
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Tenacity, EPropertyType.EProperty_Tenacity);
                break;
            case EPropertyType.EProperty_CritDamInc: //暴击伤害增加
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.CritDamInc, attrX);
                break;
            case EPropertyType.EProperty_NormalBattleHealing: //血量恢复提升
                // The cases run in a different order from the local method; order has no effect
                // since each case ends in break.
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.NormalBattleHealing, attrX);break;
            case EPropertyType.EProperty_CritDamDec: //暴击伤害减免
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.CritDamDec, attrX);
                break;
            case EPropertyType.EProperty_MoveSpeed: //移动速度
                // Same scaling as for the local player, times 20 and then truncated, but taken
                // from the other player's own MoveSpeed field.
                valueStr = UIManager.GetAttrValueTxt((long)(m_OtherRoleAttrData.MoveSpeed * 20f), attrX);
                break;
            case EPropertyType.EProperty_DamageIncPercent: //全部攻击百分比增加
                // Computed through GetDamageIncPercent as for the local player, while the 7 and 6
                // variants below come from stored fields.
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.GetDamageIncPercent(), attrX);
                break;
            case EPropertyType.EProperty_PMAttack: //物理/魔法攻击
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, attrX);
                break;
            case EPropertyType.EProperty_PMDefence: //物理/魔法防御
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMDefence, attrX);
                break;
            case EPropertyType.EProperty_PMDamageDecPercent: //物理/魔法伤害减免百分比
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.GetPMDamageDecPercent(), attrX);
                break;
            case EPropertyType.EProperty_AttackSpeed: //攻击速度
                valueStr = UIManager.GetAttrValueTxt((long)m_OtherRoleAttrData.AttackSpeed, attrX);
                break;
            case EPropertyType.EProperty_ElemAttack: //元素攻击
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ElemAttack, attrX);
                break;
            case EPropertyType.EProperty_ElemDefence: //元素防御
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ElemDefence, attrX);
                break;
            case EPropertyType.EProperty_HuiXinHitRate: //会心触发概率
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HuiXinHitRate, attrX);
                break;
            case EPropertyType.EProperty_HuiXinDamageIncPercent: //会心伤害增加
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HXDamageIncPercent, attrX);
                break;

            case EPropertyType.EProperty_DamageDec:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageDec, attrX);
                break;
            case EPropertyType.EProperty_DamageInc:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageInc, attrX);
                break;
            case EPropertyType.EProperty_ShanBiLv:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShanBiLv, attrX);
                break;
            case EPropertyType.EProperty_DamageIncPercent7:
                // Stored field here, unlike the GetDamageUpPercent getter used for the local
                // player.
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageIncPercent7, attrX);
                break;
            case EPropertyType.EProperty_PMDamageDecPercent6:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMDamageDecPercent6, attrX);
                break;
            case EPropertyType.EProperty_BlockPercent:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockPercent, attrX);
                break;
            case EPropertyType.EProperty_BlockIncPercent:
                // The field is spelled BlockIncPerent on this data type; the case matches by enum,
                // not by name.
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockIncPerent, attrX);
                break;
            case EPropertyType.EProperty_BlockDecPercent:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockDecPercent, attrX);
                break;
            case EPropertyType.EProperty_PenetrationPercent:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PenetrationPercent, attrX);
                break;
            case EPropertyType.EProperty_SkillDamageDelPercent:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.SkillDamageDelPercent, attrX);
                break;
            case EPropertyType.EProperty_DeCritical:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DeCritical, attrX);
                break;
            case EPropertyType.EProperty_AttackRecoverHp:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.AttackRecoverHp, attrX);
                break;
            case EPropertyType.EProperty_SkillDamageIncPercent:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.SkillDamageIncPercent, attrX);
                break;
            case EPropertyType.EProperty_XuanMingAttack:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XuanMingAttack, attrX);
                break;
            case EPropertyType.EProperty_XuanMingDefence:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XuanMingDefence, attrX);
                break;
            case EPropertyType.EProperty_ChunYangAttack:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ChunYangAttack, attrX);
                break;
            case EPropertyType.EProperty_ChunYangDefence:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ChunYangDefence, attrX);
                break;
            case EPropertyType.EProperty_WuJiAttack:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.WuJiAttack, attrX);
                break;
            case EPropertyType.EProperty_WuJiDefence:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.WuJiDefence, attrX);
                break;
            // The ShenTong cases appear only here; the local-player switch has no case for them,
            // so these rows are empty when IsOtherPlayer is false.
            case EPropertyType.EProperty_ShenTongPVPDamageIncPercent:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVPDamageIncPercent, attrX);
                break;
            case EPropertyType.EProperty_ShenTongPVEDamageIncPercent1:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVEDamageIncPercent1, attrX);
                break;
            case EPropertyType.EProperty_ShenTongPVEDamageIncPercent2:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVEDamageIncPercent2, attrX);
                break;
            case EPropertyType.EProperty_PVPDamageIncPercent: //PVP伤害增加
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PVPDamageIncPercent, attrX);
                break;
            case EPropertyType.EProperty_PVPDamageDecPercent: //PVP伤害减免
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PVPDamageDecPercent, attrX);
                break;
            case EPropertyType.EProperty_RealmSuppressPercent:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.RealmSuppressPercent, attrX);
                break;
            case EPropertyType.EProperty_RealmResistPercent:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.RealmResistPercent, attrX);
                break;
            case EPropertyType.EProperty_XingHuoAttack:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuoAttack, attrX);
                break;
            case EPropertyType.EProperty_XingHuoDefense:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuoDefense, attrX);
                break;
            case EPropertyType.EProperty_XingHuiAttack:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuiAttack, attrX);
                break;
            case EPropertyType.EProperty_XingHuiDefense:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuiDefense, attrX);
                break;
            case EPropertyType.EProperty_XingHunAttack:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHunAttack, attrX);
                break;
            case EPropertyType.EProperty_XingHunDefense:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHunDefense, attrX);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaAttack:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaAttack, attrX);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaDefense:
                // As in the local method, the enum spells Defense and the field Defence.
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaDefence, attrX);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaDamInc:
                valueStr = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaDamInc, attrX);
                break;
        }

        // Empty for any ID with no case above.
        return valueStr;
    }
}
