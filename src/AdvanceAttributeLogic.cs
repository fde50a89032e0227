/*
 * Builds a scrolling list of the player's attribute values, one row per attribute. Awake gets the
 * AttributeList and InitInspector wires the scroll view, grid and row prefab from its first three
 * slots. InitInspector also creates an inactive holder for hidden rows, then SetLabelNum fills the
 * list. SetLabelNum keeps the Tab_PropertyIntro entries whose Type is 1 and gets a row object for
 * each one. SetLabel reads the matching value from PlayerDataPool.AttrData, formats it, and passes
 * it to the row's PropertyIntroItem through SetPropertyIntroInfo. When no row object comes back
 * and the grid has no child at that index, a sub-panel is loaded and OnLoadPropertyItemrCallBack
 * attaches and fills it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Garrevex;

public class AdvanceAttributeLogic : ComponentBase
{
    //滑动框
    private AttributeList mAttributeLst;
    /// <summary>
    /// Comes from slot 0 of the attribute list; nothing else in this class reads it after
    /// InitInspector sets it.
    /// </summary>
    UIScrollView m_ScrollView;
    /// <summary>
    /// Parent of the visible rows, from slot 1. SetLabelNum hides its children before each fill,
    /// and OnLoadPropertyItemrCallBack parents loaded rows under it.
    /// </summary>
    UIGrid m_Grid;
    /// <summary>
    /// Row template from slot 2, handed to NGUITools.GetChild when a row object is needed.
    /// </summary>
    GameObject PropertyItemPrefab;
    /// <summary>
    /// Inactive holder that receives the grid's hidden children. It is created once in
    /// InitInspector as a sibling of the grid, so UIGrid.Reposition never lays it out.
    /// </summary>
    GameObject m_ItemHideRoot;

    /// <summary>
    /// Initialization must run in this order: InitInspector sets every field that SetLabelNum
    /// reads, so the list cannot be filled before wiring.
    /// </summary>
    public override void Awake()
    {
        mAttributeLst = GetAttrList();
        // When no attribute list is found, the method logs and returns with all fields unset, so
        // no rows are built at all.
        if (null == mAttributeLst)
        {
            LogModule.ErrorLog("faild to get attribute list:" + gameObject.name);
            return;
        }
        InitInspector();
        // Fills the list at once, right after wiring, using the current values in
        // PlayerDataPool.AttrData.
        Start();
    }
    void Start()
    {
        SetLabelNum();

    }
    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
    }

    /// <summary>
    /// Reads fixed slots of the attribute list: 0 is the scroll view, 1 is the grid and 2 is the
    /// row prefab. A list with fewer than three entries throws an index error here.
    /// </summary>
    void InitInspector()
    {
        m_ScrollView = mAttributeLst.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = mAttributeLst.m_lstGameObj[1].GetComponent<UIGrid>();
        PropertyItemPrefab = mAttributeLst.m_lstGameObj[2];

        // Makes sure the grid object carries a WrapScrollViewContent component before any rows are
        // added to it.
        this.CheckAndAddComp<WrapScrollViewContent>(m_Grid.gameObject, true);
        // The null check keeps the holder from being created twice if InitInspector runs again on
        // the same component.
        if (null == m_ItemHideRoot)   //为回收的GameObject创建一个父节点
        {
            m_ItemHideRoot = new GameObject("ItemHideRoot");
            // Placing the holder under the grid's parent, not under the grid, keeps parked rows
            // out of the grid's child count and out of Reposition.
            m_ItemHideRoot.transform.parent = m_Grid.transform.parent;
            // The holder is deactivated so that any row moved under it stops being drawn.
            UIChecker.SetActive(m_ItemHideRoot, false);
        }
    }

    //显示属性
    void SetLabelNum()
    {
        // Every Tab_PropertyIntro entry is scanned on each fill, and their list order sets the
        // display order.
        List<Tab_PropertyIntro> allType = DataInstance<Tab_PropertyIntro>.Instance.ListData;
        List<EPropertyType> itemType = new List<EPropertyType>();
        for (int i = 0; i < allType.Count; i++)
        {
            // Only entries with Type 1 become rows. The entry ID is cast straight to
            // EPropertyType, so IDs must equal enum values for SetLabel to find a case. For
            // example, entries (ID 5, Type 1), (ID 6, Type 2) and (ID 7, Type 1) give itemType [5,
            // 7].
            if (allType[i].Type == 1)
            {
                itemType.Add((EPropertyType)allType[i].ID);
            }
        }

        //攻击力区域 物品列表
        var trans = m_Grid.transform;
        // Existing rows are first handed to HideChildren together with the holder, so leftovers
        // from an earlier fill are out of view before the rows below are fetched.
        NGUITools.HideChildren(m_Grid, m_ItemHideRoot);
        // The loop index i is both the position in itemType and the grid child index used as a
        // fallback. It also decides the background flag.
        for (int i = 0; i < itemType.Count; i++)
        {
            // GetChild receives the grid, the holder and the prefab, and the result is made to
            // carry a PropertyIntroItem. SetPropertyIntroInfo later ensures that component again
            // before calling Init.
            GameObject obj = this.CheckAndAddComp<PropertyIntroItem>(
                NGUITools.GetChild(m_Grid, m_ItemHideRoot, PropertyItemPrefab), true)
                .gameObject;
            if (null != obj)
            {
                // Odd positions get a background, so rows alternate. With itemType [5, 7], index 0
                // gets false and index 1 gets true.
                SetLabel(obj, itemType[i], i % 2 == 1);
            }
            else if (trans.childCount <= i)
            {
                // The type and index ride along in ResItemData, so the callback can fill the
                // loaded row and apply the same odd-index background rule.
                UIManager.LoadUISubPanel(615, OnLoadPropertyItemrCallBack, new ResItemData(itemType[i], i));
            }
            else
            {
                // A grid child already exists at this index, so it is reused and refilled with the
                // current value.
                obj = m_Grid.GetChild(i).gameObject;
                SetLabel(obj, itemType[i], i % 2 == 1);
            }
        }
        // Lays out the grid's children after every row in the loop has been set.
        m_Grid.Reposition();
    }

    /// <summary>
    /// Attaches a row loaded by LoadUISubPanel to the grid and fills it. It sets only the row's
    /// transform and content and does not call Reposition itself.
    /// </summary>
    void OnLoadPropertyItemrCallBack(GameObject resItem, object param1)
    {
        // If the grid is gone or was never wired, the loaded object goes back through
        // ABManager.Recycle instead of being parented.
        if (null == m_Grid)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }
        Transform selfTransform = resItem.transform;
        // The local position, scale and rotation are reset so that the row takes on the grid's
        // space and not whatever transform it was loaded with.
        selfTransform.parent = m_Grid.transform;
        selfTransform.localPosition = Vector3.zero;
        selfTransform.localScale = Vector3.one;
        selfTransform.localRotation = Quaternion.identity;
        // param1 must be the ResItemData passed at the load call. Any other object makes this cast
        // throw.
        ResItemData p = (ResItemData)param1;
        SetLabel(resItem, p.type, p.index % 2 == 1);
    }

    /// <summary>
    /// Picks the player attribute that matches type, formats it with UIManager.GetAttrValueTxt
    /// (which also receives the type), and fills obj through SetPropertyIntroInfo with
    /// isOtherPlayer false. A type with no case leaves obj untouched.
    /// </summary>
    void SetLabel(GameObject obj, EPropertyType type, bool bShowBg)
    {
        // This stays empty for any type without a case below, and the check after the switch
        // relies on that.
        string numTxt = string.Empty;
        // All values come from the local player's attribute data, read fresh on every call.
        var playAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
        switch (type)
        {
            // Each case reads its own AttrData member and passes the same enum value to both the
            // formatter and the row lookup. The two must match, or the table entry and the number
            // will disagree.
            case EPropertyType.EProperty_DeCritical:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.DeCritical, EPropertyType.EProperty_DeCritical);
                SetPropertyIntroInfo(EPropertyType.EProperty_DeCritical, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_Critical:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.Critical, EPropertyType.EProperty_Critical);
                SetPropertyIntroInfo(EPropertyType.EProperty_Critical, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_CritDamDec:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.CritDamDec, EPropertyType.EProperty_CritDamDec);
                SetPropertyIntroInfo(EPropertyType.EProperty_CritDamDec, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_AttackSpeed:
            {
                // Attack speed is the one value adjusted before formatting, and only when it lies
                // strictly between 0 and 1.
                var value = playAttrData.AttackSpeed;
                if (value < 1 && value > 0)
                {
                    // A fraction is scaled by ten. For example, 0.8 becomes 8, while 1.5 and 0 are
                    // left as they are.
                    value = value * 10;
                }

                // The cast to long drops any fraction that remains. So 0.8 shows as 8, 1.5 shows
                // as 1, and 0.05 becomes 0.5 and then 0.
                numTxt = UIManager.GetAttrValueTxt((long)value, EPropertyType.EProperty_AttackSpeed);
                SetPropertyIntroInfo(EPropertyType.EProperty_AttackSpeed, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_DamageInc:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.DamageInc, EPropertyType.EProperty_DamageInc);
                SetPropertyIntroInfo(EPropertyType.EProperty_DamageInc, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_DamageDec:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.DamageDec, EPropertyType.EProperty_DamageDec);
                SetPropertyIntroInfo(EPropertyType.EProperty_DamageDec, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_Penetrate:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.Penetrate, EPropertyType.EProperty_Penetrate);
                SetPropertyIntroInfo(EPropertyType.EProperty_Penetrate, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_Tenacity:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.Tenacity, EPropertyType.EProperty_Tenacity);
                SetPropertyIntroInfo(EPropertyType.EProperty_Tenacity, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ElemAttack:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ElemAttack, EPropertyType.EProperty_ElemAttack);
                SetPropertyIntroInfo(EPropertyType.EProperty_ElemAttack, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ElemDefence:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ElemDefence, EPropertyType.EProperty_ElemDefence);
                SetPropertyIntroInfo(EPropertyType.EProperty_ElemDefence, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_DamageIncPercent:
            {
                // This value comes from a getter on AttrData rather than from a stored field.
                numTxt = UIManager.GetAttrValueTxt(playAttrData.GetDamageIncPercent(),
                    EPropertyType.EProperty_DamageIncPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_DamageIncPercent, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_PMDamageDecPercent:
            {
                // This value also comes from a getter on AttrData rather than from a field.
                numTxt = UIManager.GetAttrValueTxt(playAttrData.GetPMDamageDecPercent(),
                    EPropertyType.EProperty_PMDamageDecPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_PMDamageDecPercent, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_DamageIncPercent1:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.DamageIncPercent1,
                    EPropertyType.EProperty_DamageIncPercent1);
                SetPropertyIntroInfo(EPropertyType.EProperty_DamageIncPercent1, obj, false, numTxt,
                    bShowBg);
                break;
            }

            case EPropertyType.EProperty_HuiXinHitRate:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.HuiXinHitRate,
                    EPropertyType.EProperty_HuiXinHitRate);
                SetPropertyIntroInfo(EPropertyType.EProperty_HuiXinHitRate, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_HuiXinDamageIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.HXDamageIncPercent,
                    EPropertyType.EProperty_HuiXinDamageIncPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_HuiXinDamageIncPercent, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_ShanBiLv:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ShanBiLv, EPropertyType.EProperty_ShanBiLv);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShanBiLv, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_MoveSpeed:
            {
                // Move speed is multiplied by 20 and then cast to long, which drops any fraction.
                // For example, 3.5 gives 70 and 0.04 gives 0.
                numTxt = UIManager.GetAttrValueTxt((long)(playAttrData.MoveSpeed * 20),
                    EPropertyType.EProperty_MoveSpeed);
                SetPropertyIntroInfo(EPropertyType.EProperty_MoveSpeed, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_BlockPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.BlockPercent,
                    EPropertyType.EProperty_BlockPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_BlockPercent, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_BlockIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.BlockIncPercent,
                    EPropertyType.EProperty_BlockIncPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_BlockIncPercent, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_BlockDecPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.BlockDecPercent,
                    EPropertyType.EProperty_BlockDecPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_BlockDecPercent, obj, false, numTxt,
                    bShowBg);
                break;
            }


            case EPropertyType.EProperty_NormalBattleHealing:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.NormalBattleHealing,
                    EPropertyType.EProperty_NormalBattleHealing);
                SetPropertyIntroInfo(EPropertyType.EProperty_NormalBattleHealing, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_AttackRecoverHp:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.AttackRecoverHp,
                    EPropertyType.EProperty_AttackRecoverHp);
                SetPropertyIntroInfo(EPropertyType.EProperty_AttackRecoverHp, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_SkillDamageDelPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.SkillDamageDelPercent,
                    EPropertyType.EProperty_SkillDamageDelPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_SkillDamageDelPercent, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_SkillDamageIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.SkillDamageIncPercent,
                    EPropertyType.EProperty_SkillDamageIncPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_SkillDamageIncPercent, obj, false, numTxt,
                    bShowBg);
                break;
            }

            case EPropertyType.EProperty_PenetrationPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.PenetrationPercent,
                    EPropertyType.EProperty_PenetrationPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_PenetrationPercent, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_CritDamInc:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.CritDamInc, EPropertyType.EProperty_CritDamInc);
                SetPropertyIntroInfo(EPropertyType.EProperty_CritDamInc, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_DamageIncPercent7:
            {
                // The value is read through a getter on AttrData, as with the other derived
                // percentages above.
                numTxt = UIManager.GetAttrValueTxt(playAttrData.GetDamageUpPercent(),
                    EPropertyType.EProperty_DamageIncPercent7);
                SetPropertyIntroInfo(EPropertyType.EProperty_DamageIncPercent7, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_PMDamageDecPercent6:
            {
                // The value is read through a getter on AttrData, not from a field.
                numTxt = UIManager.GetAttrValueTxt(playAttrData.GetPMDamageDownPercent(),
                    EPropertyType.EProperty_PMDamageDecPercent6);
                SetPropertyIntroInfo(EPropertyType.EProperty_PMDamageDecPercent6, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_HuiXinHitDecRate:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.HuiXinHitDecRate,
                    EPropertyType.EProperty_HuiXinHitDecRate);
                SetPropertyIntroInfo(EPropertyType.EProperty_HuiXinHitDecRate, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_HuiXinDamageDecPrecent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.HuiXinDamageDecPercent,
                    EPropertyType.EProperty_HuiXinDamageDecPrecent);
                SetPropertyIntroInfo(EPropertyType.EProperty_HuiXinDamageDecPrecent, obj, false, numTxt,
                    bShowBg);
                break;
            }
            case EPropertyType.EProperty_ShenTongPVPDamageIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ShenTongPVPDamageIncPercent,
                    EPropertyType.EProperty_ShenTongPVPDamageIncPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenTongPVPDamageIncPercent, obj, false,
                    numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ShenTongPVEDamageIncPercent1:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ShenTongPVEDamageIncPercent1,
                    EPropertyType.EProperty_ShenTongPVEDamageIncPercent1);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenTongPVEDamageIncPercent1, obj, false,
                    numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ShenTongPVEDamageIncPercent2:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ShenTongPVEDamageIncPercent2,
                    EPropertyType.EProperty_ShenTongPVEDamageIncPercent2);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenTongPVEDamageIncPercent2, obj, false,
                    numTxt, bShowBg);
                break;
            }
            // From here on, the cases pass type itself instead of repeating the literal. This is
            // equivalent, because a case only runs when type equals its label.
            case EPropertyType.EProperty_PVPDamageIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.PVPDamageIncPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_PVPDamageDecPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.PVPDamageDecPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_RealmSuppressPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.RealmSuppressPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_RealmResistPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.RealmResistPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_XingHuoAttack:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.XingHuoAttack, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_XingHuoDefense:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.XingHuoDefense, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_XingHuiAttack:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.XingHuiAttack, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_XingHuiDefense:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.XingHuiDefense, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_XingHunAttack:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.XingHunAttack, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_XingHunDefense:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.XingHunDefense, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            // This run of cases reads AttrData members one to one, each with no scaling before
            // formatting.
            case EPropertyType.EProperty_ExHpMax:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExHpMax, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExPMAttack:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExPMAttack, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExPMDefence:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExPMDefence, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExHit:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExHit, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExAbsoluteHitPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExAbsoluteHitPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExMiss:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExMiss, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExAbsoluteMissPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExAbsoluteMissPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExCritical:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExCritical, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDeCritical:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDeCritical, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExCritDamInc:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExCritDamInc, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExCritDamDec:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExCritDamDec, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExHuiXinHitRate:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExHuiXinHitRate, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExHuiXinHitDecRate:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExHuiXinHitDecRate, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExHXDamageIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExHXDamageIncPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExHuiXinDamageDecPrecent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExHuiXinDamageDecPrecent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExPenetrationPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExPenetrationPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExBlockPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExBlockPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExBlockIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExBlockIncPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExBlockDecPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExBlockDecPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExSkillDamageIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExSkillDamageIncPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExSkillDamageDelPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExSkillDamageDelPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExSkillIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExSkillIncPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExSkillDecPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExSkillDecPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDefenceDecPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDefenceDecPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDefenceDecAntiPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDefenceDecAntiPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDamageInc:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDamageInc, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDamageDec:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDamageDec, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExHpDecMaxPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExHpDecMaxPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExHpDecAntiMaxPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExHpDecAntiMaxPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDamageIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDamageIncPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDamageDecPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDamageDecPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDamageIncBuffPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDamageIncBuffPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExDamageDecBuffPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExDamageDecBuffPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExPVPDamageIncPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExPVPDamageIncPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExPVPDamageDecPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExPVPDamageDecPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExPVPDamageIncBuffPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExPVPDamageIncBuffPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExPVPDamageDecBuffPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExPVPDamageDecBuffPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExIgnoreDefPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExIgnoreDefPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
            case EPropertyType.EProperty_ExIgnoreDefAntiPercent:
            {
                numTxt = UIManager.GetAttrValueTxt(playAttrData.ExIgnoreDefAntiPercent, type);
                SetPropertyIntroInfo(type, obj, false, numTxt, bShowBg);
                break;
            }
        }

        // An empty result means either that no case matched or that the formatter returned null or
        // empty. Either way the row keeps whatever it showed before, and the type is logged.
        if (string.IsNullOrEmpty(numTxt))
        {
            LogModule.ErrorLog($"failt to get player attribute,check AdvanceAttributeLogic.cs:{type}");
        }
    }
    //自身属性
    private void SetPropertyIntroInfo(EPropertyType id, GameObject obj, bool isOtherPlayer, string sValue, bool bShowBg)
    {
        var data = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
        // If the table has no entry for this id, the row is left unchanged and nothing is logged
        // here.
        if (data != null)
        {
            // Ensures that obj carries a PropertyIntroItem before calling Init. This covers rows
            // loaded through the callback as well as reused ones.
            ComponentFactory.Inst.CheckAndCreateComponent<PropertyIntroItem>(obj, true)
                .Init(data, isOtherPlayer, sValue, bShowBg);
        }
    }
}
