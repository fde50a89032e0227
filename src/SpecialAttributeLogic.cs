/*
 * Fills a scrolling grid with one row per special combat attribute of the local player. Awake
 * fetches the attribute list and stops if it is missing; otherwise InitInspector takes the scroll
 * view, grid and item prefab from that list and creates an inactive holder object, and only then
 * does Start run, because Start uses those fields. Start picks the Type 2 rows of the property
 * intro table and gives each a row from the grid, which is either set up at once or loaded
 * asynchronously and set up in OnLoadPropertyItemrCallBack. SetLabel maps each attribute type to a
 * field of the player's attribute data, formats it, and passes it with its table row to the item.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class SpecialAttributeLogic : ComponentBase
{
    //特殊属性的类型
    private enum SPAttributeLabelType
    {
        /// <summary>
        /// The first member is 1, so the following members take 2 through 9 in declaration order;
        /// for example MoQiReg is 9.
        /// </summary>
        XuanMingATK = 1,
        XuanMingDef,
        ChunYangATK,
        ChunYangDEF,
        WuJiATK,
        WuJiDEF,
        MoQiATK,
        MoQiDEF,
        MoQiReg,
    }

    /// <summary>
    /// Inspector-configured reference list. InitInspector reads slots 0, 1 and 2 of its game object
    /// list, so the list needs at least three entries in that order: scroll view, grid, item
    /// prefab.
    /// </summary>
    private AttributeList mAttLst;
    private UIScrollView m_ScrollView;
    /// <summary>
    /// Grid that holds the rows. Start reads and repositions its children, and the async callback
    /// checks it for null before it parents a loaded item.
    /// </summary>
    private UIGrid m_Grid;
    /// <summary>
    /// Row template from slot 2 of the attribute list. It is only handed to NGUITools.GetChild; it
    /// is not parented or shown here.
    /// </summary>
    private GameObject PropertyItemPrefab;
    /// <summary>
    /// Holder for parked rows, made inactive on creation. It shares a parent with the grid and is
    /// passed with the grid to both HideChildren and GetChild.
    /// </summary>
    private GameObject m_ItemHideRoot;
    /// <summary>
    /// If GetAttrList returns null, the error is logged and the method returns before InitInspector
    /// and Start, so the grid stays empty and m_Grid stays null. Any async item loaded later is
    /// then recycled by the callback.
    /// </summary>
    public override void Awake()
    {
        mAttLst = GetAttrList();
        if (null == mAttLst)
        {
            LogModule.ErrorLog("faild to get attribute list:" + gameObject.name);
            return;
        }
        // Must come before Start, because Start uses m_Grid, m_ItemHideRoot and
        // PropertyItemPrefab, which are only set here.
        InitInspector();
        Start();
    }

    /// <summary>
    /// Resolves the UI references by fixed index from mAttLst. GetComponent returns null if the
    /// object at slot 0 or 1 lacks the component, and the next lines use m_Grid at once.
    /// </summary>
    private void InitInspector()
    {
        m_ScrollView = mAttLst.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = mAttLst.m_lstGameObj[1].GetComponent<UIGrid>();
        PropertyItemPrefab = mAttLst.m_lstGameObj[2];
        // Ensures a WrapScrollViewContent component is on the grid's game object before any rows
        // are built.
        CheckAndAddComp<WrapScrollViewContent>(m_Grid.gameObject, true);
        // The null check means the holder is created once per component, even if InitInspector
        // runs again.
        if (null == m_ItemHideRoot)
        {
            m_ItemHideRoot = new GameObject("ItemHideRoot");
            // Placed under the grid's parent, not under the grid, so parked rows are not counted
            // as grid children.
            m_ItemHideRoot.transform.parent = m_Grid.transform.parent;
            // Kept inactive so any row parked under it is not drawn.
            UIChecker.SetActive(m_ItemHideRoot, false);
        }
    }

    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
    }

    /// <summary>
    /// Builds the rows in table order. Only rows whose Type is 2 are used, and each such row's ID
    /// is cast straight to EPropertyType, so the table IDs must match the enum values for SetLabel
    /// to find a case.
    /// </summary>
    void Start()
    {
        var sData = DataInstance<Tab_PropertyIntro>.Instance.ListData;

        // Keeps the table order, so the position in this list decides both the row's grid slot and
        // its background. For example, the third Type 2 row gets index 2.
        List<EPropertyType> m_EPropertyType = new List<EPropertyType>();

        for (int i = 0; i < sData.Count; i++)
        {
            if (2 == sData[i].Type)
            {
                m_EPropertyType.Add((EPropertyType)sData[i].ID);
            }
        }
        // Runs before the loop, so every row the loop requests comes from NGUITools.GetChild with
        // the same grid and hide root pair.
        NGUITools.HideChildren(m_Grid, m_ItemHideRoot);

        for (int i = 0; i < m_EPropertyType.Count; i++)
        {
            // CheckAndAddComp makes sure the returned object carries PropertyIntroItem before
            // SetLabel works on it.
            GameObject child = CheckAndAddComp<PropertyIntroItem>(NGUITools.GetChild(m_Grid, m_ItemHideRoot, PropertyItemPrefab)).gameObject;
            if (null != child)
            {
                // The background flag is true only for odd indices: i = 0 gives false, i = 1 gives
                // true, i = 2 gives false, so every other row is shaded.
                SetLabel(child, m_EPropertyType[i], ((i % 2) == 1) ? true : false);
            }
            else
            {
                // When no child came back, the index is compared with the grid's current child
                // count. If the grid has no child at position i, one is loaded asynchronously;
                // otherwise the existing child at that position is reused.
                if (m_Grid.transform.childCount <= i)
                {
                    // ResItemData carries the attribute type and the index i, so the callback can
                    // set the same label and odd/even background as the synchronous path.
                    UIManager.LoadUISubPanel(615, OnLoadPropertyItemrCallBack, new ResItemData(m_EPropertyType[i], i));
                }
                else
                {
                    // Reuses the grid child at the same index, so row i is always filled with
                    // attribute i, whichever way the row was obtained.
                    child = m_Grid.GetChild(i).gameObject;
                    SetLabel(child, m_EPropertyType[i], ((i % 2) == 1) ? true : false);
                }
            }
        }
        // Lays out the grid once, after the loop has placed and labelled the rows it got at once.
        m_Grid.Reposition();
    }
    /// <summary>
    /// Receives an asynchronously loaded row with the ResItemData given at the load request. It
    /// parents the row under the grid, resets its local transform and labels it.
    /// </summary>
    void OnLoadPropertyItemrCallBack(GameObject resItem, object param1)
    {
        // m_Grid is null when Awake returned early because the attribute list was missing. In that
        // case the loaded object is recycled through the asset bundle manager instead of being
        // parented.
        if (null == m_Grid)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }
        Transform TF = resItem.transform;
        // Parented under the grid so the row is counted as one of its children.
        TF.parent = m_Grid.transform;
        // The local position, scale and rotation are reset after parenting so the row starts from
        // the origin of the grid with no leftover offset, scale or rotation.
        TF.localPosition = Vector3.zero;
        TF.localScale = Vector3.one;
        TF.localRotation = Quaternion.identity;
        // param1 must be the ResItemData passed to LoadUISubPanel; any other type would fail this
        // cast.
        ResItemData RC = (ResItemData)param1;
        // Uses the same odd/even rule as Start, so a row that loads late still gets the background
        // its index calls for.
        SetLabel(resItem, RC.type, ((RC.index % 2) == 1) ? true : false);
    }


    /// <summary>
    /// Turns one attribute type into display text. It reads the local player's attribute data,
    /// formats the matching field with UIManager.GetAttrValueTxt, and passes the text to
    /// SetPropertyIntroInfo with isOtherPlayer false. A type with no case hits default, so sValue
    /// stays empty, nothing is set on the row and the check at the end logs an error.
    /// </summary>
    private void SetLabel(GameObject obj, EPropertyType type, bool bShowBg)
    {
        string sValue = string.Empty;
        // The local player's attribute data from the player data pool; every case reads one field
        // from it.
        RoleAttrData RD = GameManager.gameManager.PlayerDataPool.AttrData;
        switch (type)
        {
            case EPropertyType.EProperty_XuanMingAttack:
                sValue = UIManager.GetAttrValueTxt(RD.XuanMingAttack, EPropertyType.EProperty_XuanMingAttack);
                SetPropertyIntroInfo(EPropertyType.EProperty_XuanMingAttack, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_XuanMingDefence:
                sValue = UIManager.GetAttrValueTxt(RD.XuanMingDefence, EPropertyType.EProperty_XuanMingDefence);
                SetPropertyIntroInfo(EPropertyType.EProperty_XuanMingDefence, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ChunYangAttack:
                sValue = UIManager.GetAttrValueTxt(RD.ChunYangAttack, EPropertyType.EProperty_ChunYangAttack);
                SetPropertyIntroInfo(EPropertyType.EProperty_ChunYangAttack, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ChunYangDefence:
                sValue = UIManager.GetAttrValueTxt(RD.ChunYangDefence, EPropertyType.EProperty_ChunYangDefence);
                SetPropertyIntroInfo(EPropertyType.EProperty_ChunYangDefence, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_WuJiAttack:
                sValue = UIManager.GetAttrValueTxt(RD.WuJiAttack, EPropertyType.EProperty_WuJiAttack);
                SetPropertyIntroInfo(EPropertyType.EProperty_WuJiAttack, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_WuJiDefence:
                sValue = UIManager.GetAttrValueTxt(RD.WuJiDefence, EPropertyType.EProperty_WuJiDefence);
                SetPropertyIntroInfo(EPropertyType.EProperty_WuJiDefence, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaAttack:
                sValue = UIManager.GetAttrValueTxt(RD.ShenWangZhanJiaAttack, EPropertyType.EProperty_ShenWangZhanJiaAttack);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenWangZhanJiaAttack, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaDefense:
                sValue = UIManager.GetAttrValueTxt(RD.ShenWangZhanJiaDefence, EPropertyType.EProperty_ShenWangZhanJiaDefense);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenWangZhanJiaDefense, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenWangZhanJiaDamInc:
                sValue = UIManager.GetAttrValueTxt(RD.ShenWangZhanJiaDamInc, EPropertyType.EProperty_ShenWangZhanJiaDamInc);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenWangZhanJiaDamInc, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_SoulRingAttack:
                sValue = UIManager.GetAttrValueTxt(RD.SoulRingAttack, EPropertyType.EProperty_SoulRingAttack);
                SetPropertyIntroInfo(EPropertyType.EProperty_SoulRingAttack, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_SoulRingDefense:
                sValue = UIManager.GetAttrValueTxt(RD.SoulRingDamInc, EPropertyType.EProperty_SoulRingDefense);
                SetPropertyIntroInfo(EPropertyType.EProperty_SoulRingDefense, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenYuHitPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ShenYuHitPercent, EPropertyType.EProperty_ShenYuHitPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenYuHitPercent, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenYuMissPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ShenYuMissPercent, EPropertyType.EProperty_ShenYuMissPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenYuMissPercent, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenYuPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ShenYuPercent, EPropertyType.EProperty_ShenYuPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenYuPercent, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenYuIncPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ShenYuIncPercent, EPropertyType.EProperty_ShenYuIncPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenYuIncPercent, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenJiPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ShenJiPercent, EPropertyType.EProperty_ShenJiPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenJiPercent, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenJiDelPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ShenJiDelPercent, EPropertyType.EProperty_ShenJiDelPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenJiDelPercent, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenJiDamIncPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ShenJiDamIncPercent, EPropertyType.EProperty_ShenJiDamIncPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenJiDamIncPercent, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ShenJiDamDelPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ShenJiDamDelPercent, EPropertyType.EProperty_ShenJiDamDelPercent);
                SetPropertyIntroInfo(EPropertyType.EProperty_ShenJiDamDelPercent, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_PVPDamIncPercent1:
                sValue = UIManager.GetAttrValueTxt(RD.PVPDamIncPercent1, EPropertyType.EProperty_PVPDamIncPercent1);
                SetPropertyIntroInfo(EPropertyType.EProperty_PVPDamIncPercent1, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_PVPDamDelPercent1:
                sValue = UIManager.GetAttrValueTxt(RD.PVPDamDelPercent1, EPropertyType.EProperty_PVPDamDelPercent1);
                SetPropertyIntroInfo(EPropertyType.EProperty_PVPDamDelPercent1, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldAttackElectric:
                sValue = UIManager.GetAttrValueTxt(RD.GoldAttackElectric, EPropertyType.EProperty_GoldAttackElectric);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldAttackElectric, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldDefencekElectric:
                sValue = UIManager.GetAttrValueTxt(RD.GoldDefenceElectric, EPropertyType.EProperty_GoldDefencekElectric);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldDefencekElectric, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldAttackForst:
                sValue = UIManager.GetAttrValueTxt(RD.GoldAttackForst, EPropertyType.EProperty_GoldAttackForst);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldAttackForst, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldDefenceForst:
                sValue = UIManager.GetAttrValueTxt(RD.GoldDefenceForst, EPropertyType.EProperty_GoldDefenceForst);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldDefenceForst, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldAttackSnow:
                sValue = UIManager.GetAttrValueTxt(RD.GoldAttackSnow, EPropertyType.EProperty_GoldAttackSnow);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldAttackSnow, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldDefenceSnow:
                sValue = UIManager.GetAttrValueTxt(RD.GoldDefenceSnow, EPropertyType.EProperty_GoldDefenceSnow);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldDefenceSnow, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldAttackIce:
                sValue = UIManager.GetAttrValueTxt(RD.GoldAttackIce, EPropertyType.EProperty_GoldAttackIce);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldAttackIce, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldDefenceIce:
                sValue = UIManager.GetAttrValueTxt(RD.GoldDefenceIce, EPropertyType.EProperty_GoldDefenceIce);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldDefenceIce, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldAttackFire:
                sValue = UIManager.GetAttrValueTxt(RD.GoldAttackFire, EPropertyType.EProperty_GoldAttackFire);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldAttackFire, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldDefenceFire:
                sValue = UIManager.GetAttrValueTxt(RD.GoldDefenceFire, EPropertyType.EProperty_GoldDefenceFire);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldDefenceFire, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldAttackThunder:
                sValue = UIManager.GetAttrValueTxt(RD.GoldAttackThunder, EPropertyType.EProperty_GoldAttackThunder);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldAttackThunder, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_GoldDefenceThunder:
                sValue = UIManager.GetAttrValueTxt(RD.GoldDefenceThunder, EPropertyType.EProperty_GoldDefenceThunder);
                SetPropertyIntroInfo(EPropertyType.EProperty_GoldDefenceThunder, obj, false, sValue, bShowBg);
                break;
            // From here on the cases pass the switch variable instead of repeating the constant.
            // Inside a case these are the same value, so the behaviour matches the earlier cases.
            case EPropertyType.EProperty_ExHpMax:
                sValue = UIManager.GetAttrValueTxt(RD.ExHpMax, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExPMAttack:
                sValue = UIManager.GetAttrValueTxt(RD.ExPMAttack, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExPMDefence:
                sValue = UIManager.GetAttrValueTxt(RD.ExPMDefence, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExHit:
                sValue = UIManager.GetAttrValueTxt(RD.ExHit, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExAbsoluteHitPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExAbsoluteHitPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExMiss:
                sValue = UIManager.GetAttrValueTxt(RD.ExMiss, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExAbsoluteMissPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExAbsoluteMissPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExCritical:
                sValue = UIManager.GetAttrValueTxt(RD.ExCritical, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDeCritical:
                sValue = UIManager.GetAttrValueTxt(RD.ExDeCritical, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExCritDamInc:
                sValue = UIManager.GetAttrValueTxt(RD.ExCritDamInc, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExCritDamDec:
                sValue = UIManager.GetAttrValueTxt(RD.ExCritDamDec, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExHuiXinHitRate:
                sValue = UIManager.GetAttrValueTxt(RD.ExHuiXinHitRate, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExHuiXinHitDecRate:
                sValue = UIManager.GetAttrValueTxt(RD.ExHuiXinHitDecRate, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExHXDamageIncPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExHXDamageIncPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExHuiXinDamageDecPrecent:
                sValue = UIManager.GetAttrValueTxt(RD.ExHuiXinDamageDecPrecent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExPenetrationPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExPenetrationPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExBlockPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExBlockPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExBlockIncPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExBlockIncPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExBlockDecPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExBlockDecPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExSkillDamageIncPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExSkillDamageIncPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExSkillDamageDelPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExSkillDamageDelPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExSkillIncPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExSkillIncPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExSkillDecPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExSkillDecPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDefenceDecPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExDefenceDecPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDefenceDecAntiPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExDefenceDecAntiPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDamageInc:
                sValue = UIManager.GetAttrValueTxt(RD.ExDamageInc, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDamageDec:
                sValue = UIManager.GetAttrValueTxt(RD.ExDamageDec, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExHpDecMaxPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExHpDecMaxPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExHpDecAntiMaxPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExHpDecAntiMaxPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDamageIncPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExDamageIncPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDamageDecPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExDamageDecPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDamageIncBuffPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExDamageIncBuffPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExDamageDecBuffPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExDamageDecBuffPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExPVPDamageIncPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExPVPDamageIncPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExPVPDamageDecPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExPVPDamageDecPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExPVPDamageIncBuffPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExPVPDamageIncBuffPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExPVPDamageDecBuffPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExPVPDamageDecBuffPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExIgnoreDefPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExIgnoreDefPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.EProperty_ExIgnoreDefAntiPercent:
                sValue = UIManager.GetAttrValueTxt(RD.ExIgnoreDefAntiPercent, type); ;
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            // Types outside the listed cases leave the row untouched; the only trace is the error
            // log below.
            default:
                break;
        }
        // Catches two cases: a type with no case, and a formatted value that came back null or
        // empty. In both the message names the type.
        if(string.IsNullOrEmpty(sValue)){
            LogModule.ErrorLog("failt to get player attribute,check SpecialAttributeLogic.cs:" + type.ToString());
        }
    }

    /// <summary>
    /// Looks up the property intro table row by the attribute's numeric ID. If no row is found the
    /// method does nothing, so the item keeps whatever it showed before.
    /// </summary>
    private void SetPropertyIntroInfo(EPropertyType id, GameObject obj, bool isOtherPlayer, string sValue, bool bShowBg)
    {
        var item = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
        if (null != item)
        {
            // Gets or adds the PropertyIntroItem on the row and passes it the table row, the
            // other-player flag, the formatted value and the background flag.
            ComponentFactory.Inst.CheckAndCreateComponent<PropertyIntroItem>(obj).Init(item, isOtherPlayer, sValue, bShowBg);
        }
    }
}
