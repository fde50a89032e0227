/*
 * Shows the tip popup for a ShenQi item. Init reads the tip item and an item control from the
 * player data pool, plays a scale-in tween, and fills the name, icon, quality background, base and
 * special attribute blocks, combat value and description. It then sizes the background and places
 * the panel beside the given position. The attribute blocks are prefab copies added as children,
 * and their heights and combat powers feed totals that later steps read, so the Init steps must
 * keep their order. Each frame, Update polls mouse or touch input and closes the tip when a press
 * lands on neither the background nor that item control.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神器tips界面
/// </summary>
public class TipShenQi : ComponentBase
{
    private UILabel m_EquipName;                               // 装备名称    
    private UIItemCtrl m_EquipItemCtrl;                         // 装备图标
    private UILabel m_EquipCombatValue;                       // 战斗力增加值
    private GameObject m_BgIcon;                               // 大背景
    private UISprite m_QuailtyBg;                              // 品质背景
    /// <summary>
    /// Parent for the copied base attribute block; UpdateSize reads its first child.
    /// </summary>
    private GameObject m_BaseAttrRoot;
    /// <summary>
    /// Parent for the special attribute block, filled only when CheckShenQiSpecialAttr passes.
    /// </summary>
    private GameObject m_MiracleAttrRoot;
    private GameObject m_DescRoot;
    /// <summary>
    /// Prefab that InitBaseAttr copies into m_BaseAttrRoot.
    /// </summary>
    private GameObject m_BaseAttrTip;
    /// <summary>
    /// Prefab that InitMiracleAttr copies into m_MiracleAttrRoot.
    /// </summary>
    private GameObject m_MiracleOrXiLianAttrTip;
    private UILabel m_DescLabel;

    /// <summary>
    /// Widget whose pivot and children ScaleEffect rearranges before tweening its scale.
    /// </summary>
    private UIWidget m_AnchorWidget = null;
    private Transform m_AnchorWidgetTr = null;

    private UIItemCtrl m_ItemCtrl;
    private CItem m_EquipItem;
    private Tab_CommonItem itemT;
    private Tab_EquipAttr equipT;
    /// <summary>
    /// Game object of the item control taken from the data pool; presses on it don't close the tip.
    /// </summary>
    private GameObject m_ButtonGo;
    /// <summary>
    /// Combat power totals that the attribute blocks add to; InitAddCombatValue shows their sum cut
    /// to an int.
    /// </summary>
    private float m_fAddCombatPower;
    private float m_fBaseCombatPower;
    /// <summary>
    /// Show-type bit mask for EquipTips, passed to ChangeItem together with the tip item.
    /// </summary>
    private Int32 m_bitNum;

    /// <summary>
    /// Root that UpdateSize moves to the final tip position.
    /// </summary>
    private GameObject m_positionRoot;

    void SetAttributes()
    {
        m_bitNum = Utils.GetBitNumOfItemShowTypeList(EShowItemType.EquipTips);

        m_BgIcon = transform.Find("PositionRoot/Container/Scale/BgIcon").gameObject;
        m_BaseAttrRoot = transform.Find("PositionRoot/Container/MainPanel/CommonInfo/Common/BaseAttrRoot").gameObject;
        m_MiracleAttrRoot = transform.Find("PositionRoot/Container/MainPanel/CommonInfo/Common/ExtinctAttrRoot").gameObject;
        m_DescRoot = transform.Find("PositionRoot/Container/MainPanel/CommonInfo/Common/DescRoot").gameObject;

        // Slots 0 to 8 of the attribute list are bound by position, so the prefab's list order
        // must match these indexes.
        AttributeList attrList = GetAttrList();
        m_EquipName = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_EquipItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
        m_EquipCombatValue = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_QuailtyBg = attrList.m_lstGameObj[3].GetComponent<UISprite>();

        m_BaseAttrTip = attrList.m_lstGameObj[4];
        m_MiracleOrXiLianAttrTip = attrList.m_lstGameObj[5];

        m_DescLabel = attrList.m_lstGameObj[6].GetComponent<UILabel>();

        m_AnchorWidget = attrList.m_lstGameObj[7].GetComponent<UIWidget>();
        m_AnchorWidgetTr = m_AnchorWidget.transform;

        m_positionRoot = attrList.m_lstGameObj[8];
    }

    #region 虚函数接口
    public override void Awake()
    {
        SetAttributes();
        // A per-frame timer, so Update runs every frame and can poll input for closing.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    public override void Update()
    {
        CheckToClose();
    }
    #endregion 虚函数接口

    #region 缩放动效

    /// <summary>
    /// 缩放特效
    /// </summary>
    private void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            // For a right-side tip the pivot is the top-left corner and every child moves right by
            // half the width; for a left-side tip this is mirrored. For example, a width of 400
            // puts the children at x 200 or x -200.
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (var i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (var i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
            }

            // Reuses an existing TweenScale or adds one, then sets it to grow once from zero to
            // full size over 0.25 seconds, unaffected by time scale, along a fixed curve.
            TweenScale tweenScale = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (tweenScale == null)
            {
                tweenScale = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }
            tweenScale.from = Vector3.zero;
            tweenScale.to = new Vector3(1, 1, 1);
            tweenScale.style = UITweener.Style.Once;
            tweenScale.duration = 0.25f;
            tweenScale.delay = 0.0f;
            tweenScale.ignoreTimeScale = true;
            tweenScale.animationCurve = new AnimationCurve(new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f),
                                                            new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f),
                                                            new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }
    #endregion

    #region 初始化
    /// <summary>
    /// pos is the anchor point in local space, bIsRight picks the side the tip opens toward, and
    /// nLevel picks the quality through TipsManager.
    /// </summary>
    public void Init(Vector3 pos, Boolean bIsRight, int nLevel)
    {
        ScaleEffect(bIsRight);
        m_EquipItem = GameManager.gameManager.PlayerDataPool.TipItem;
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ItemCtrl;

        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        m_EquipItem = GameManager.gameManager.PlayerDataPool.TipItem;
        
        // If there is no tip item or no common item table, the tip stays unfilled and only the
        // scale tween has run.
        if (m_EquipItem == null)
        {
            LogModule.ErrorLog("Error");
            return;
        }

        itemT = m_EquipItem.GetCommonItemTab;
        if (itemT == null)
        {
            LogModule.ErrorLog("Error");
            return;
        }

        int quality = TipsManager.Instance.GetShenQiQuality(nLevel);
        if (m_QuailtyBg != null)
        {
            //根据品质背景
            m_QuailtyBg.spriteName = TipsManager.Instance.GetQualityBg(quality);
        }

        // Order matters: both attribute steps add to the combat totals before InitAddCombatValue
        // reads them, and UpdateSize measures the blocks they create.
        InitBaseInfo(quality);
        InitBaseAttr();
        InitMiracleAttr();
        InitAddCombatValue();
        InitDesc();
        UpdateSize(pos, bIsRight);
    }

    private void CheckLine()
    {
        if (m_MiracleAttrRoot.transform.childCount == 0)
        {
            if (m_BaseAttrRoot.transform.childCount > 0)
            {
                CheckAndAddComp<BaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject).CloseLine();
            }
        }
        else
        {
            CheckAndAddComp<MiracleOrXiLianAttrTip>(m_MiracleAttrRoot.transform.GetChild(0).gameObject).CloseLine();
        }
    }

    /// <summary>
    /// 分解描述说明
    /// </summary>
    private void InitDesc()
    {
        if (m_DescLabel != null)
        {
            // Removes this NGUI color tag from the table's tip text before showing it.
            m_DescLabel.text = itemT.Tips.Replace("[FFEAC5]", "");
        }
    }

    /// <summary>
    /// 初始化增加战斗力
    /// </summary>
    private void InitAddCombatValue()
    {
        // For example, a base of 1200.7 plus an added 35.6 gives 1236.3, shown as 1236.
        int combat = (int)(m_fAddCombatPower + m_fBaseCombatPower);
        m_EquipCombatValue.text = $"{combat}";
    }

    private void InitBaseInfo(Int32 nQuality)
    {
        m_EquipItemCtrl.ChangeItem(m_EquipItem, m_bitNum);
        m_EquipItemCtrl.SetShenQiItemQuality(nQuality);
        m_EquipName.text = itemT.Name;
    }

    /// <summary>
    /// Stacks the blocks downward and grows the background to fit. Example: a base block of 100 and
    /// a special block of 60 give curHeight 100, then 120 (the special root moves to y -120), then
    /// 180, then 200 (the description moves to y -200), then 240. The background height is then 172
    /// + 240 + 30 = 442.
    /// </summary>
    private void UpdateSize(Vector3 pos, Boolean bIsRight)
    {
        float norHeight = 172f;

        float curHeight = 0f;

        if (m_BaseAttrRoot.transform.childCount != 0)
        {
            BaseAttrTip bat = CheckAndAddComp<BaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject);
            curHeight += bat.BaseAttrHeight;
        }

        if (m_MiracleAttrRoot.transform.childCount != 0)
        {
            curHeight += 20f;
            m_MiracleAttrRoot.transform.localPosition = new Vector3(0f, -curHeight, 0f);
            MiracleOrXiLianAttrTip moxlBat = CheckAndAddComp<MiracleOrXiLianAttrTip>(m_MiracleAttrRoot.transform.GetChild(0).gameObject);
            curHeight += moxlBat.MiracleAttrHeight;
        }

        curHeight += 20f;
        m_DescRoot.transform.localPosition = new Vector3(0f, -curHeight, 0f);
        curHeight += 40;
        norHeight += curHeight + 30f;

        m_BgIcon.GetComponent<UISprite>().height = (int)norHeight;
        float bgWidth = m_BgIcon.GetComponent<UISprite>().width;
        float bgHeight = norHeight;

        // Shifts the anchor by half the background width so the panel sits beside it on the chosen
        // side.
        if (bIsRight)
        {
            pos.x += bgWidth / 2;
        }
        else
        {
            pos.x -= bgWidth / 2;
        }

        float screenCenter = -1f;
        UIRoot uiRoot = UIRoot.list[0];
        if (uiRoot == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        // Half the UIRoot design height marks the bottom edge in local coordinates, and pos.y is
        // raised if the tip would reach below it. Example: manualHeight 720 gives 360; with pos.y
        // -200 and height 442, -200 + 360 = 160 is less than 442, so pos.y becomes 82.
        screenCenter = uiRoot.manualHeight / 2;

        if (pos.y + screenCenter < bgHeight)
        {
            pos.y = bgHeight - screenCenter;
        }

        m_positionRoot.transform.localPosition = pos;
    }

    private void InitBaseAttr()
    {
        // Builds the block only when the root is empty, so a repeated Init keeps the first copy
        // and adds no more combat power.
        if (m_BaseAttrTip != null && m_BaseAttrRoot.transform.childCount == 0)
        {
            GameObject abtObj = NGUITools.AddChild(m_BaseAttrRoot, m_BaseAttrTip);
            BaseAttrTip baseAttrTip = CheckAndAddComp<BaseAttrTip>(abtObj);
            baseAttrTip.InitShenQiBaseAttr(itemT.UseParam, m_EquipItem.ShenQiLvl);

            m_fBaseCombatPower += baseAttrTip.BaseCombatPower;
            m_fAddCombatPower += baseAttrTip.AddCombatPower;
        }
    }

    private void InitMiracleAttr()
    {
        // The special block is built only when the level table marks a fourth attribute.
        if ( !CheckShenQiSpecialAttr() )
        {
            return;
        }

        if(m_MiracleAttrRoot.transform.childCount == 0)
        {
            GameObject abMoxlObj = NGUITools.AddChild(m_MiracleAttrRoot, m_MiracleOrXiLianAttrTip);
            MiracleOrXiLianAttrTip baseAttrTip = CheckAndAddComp<MiracleOrXiLianAttrTip>(abMoxlObj);
            baseAttrTip.InitShenQiAttr(itemT.UseParam, m_EquipItem.ShenQiLvl);

            // Only this block's base combat power is added; nothing goes to the added total.
            m_fBaseCombatPower += baseAttrTip.BaseCombatPower;
        }     
    }

    private Boolean CheckShenQiSpecialAttr()
    {
        Boolean bResult = false;
        // The level table key is UseParam times 1000 plus the level, so UseParam 12 at level 5
        // gives 12005. A missing row, or a fourth attribute ID of -1, means there is no special
        // attribute.
        int keyID = itemT.UseParam * 1000 + m_EquipItem.ShenQiLvl;
        Tab_ArtifactBaseLevelUp tabTemp = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(keyID);
        if (tabTemp != null)
        {
            if (tabTemp.AttrIdList[3] != -1)
            {
                bResult = true;
            }
        }

        return bResult;
    }
    #endregion

    /// <summary>
    /// 确定点击位置是否在弹框上，或者是查看附属物品按钮上
    /// </summary>
    public void CheckToClose()
    {
        // Editor and standalone builds test the left mouse press; other platforms test touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                Boolean bIsClose = true;
                Vector3 pos = Input.mousePosition;
                // Casts through every collider under the pointer from the UI camera; a hit on the
                // background or the item control keeps the tip open.
                Ray inputRay = UICamera.mainCamera.ScreenPointToRay(pos);
                RaycastHit[] hits = Physics.RaycastAll(inputRay);
                Int32 nHitLength = hits.Length;
                for (int i = 0; i < nHitLength; ++i)
                {
                    GameObject go = hits[i].collider.gameObject;
                    if (go == m_BgIcon)
                    {
                        bIsClose = false;
                        break;
                    }
                    else
                    {
                        if (m_ButtonGo != null &&
                            go == m_ButtonGo)
                        {
                            bIsClose = false;
                            break;
                        }
                    }
                }

                if (bIsClose)
                {
                    ClosePopEquipUI();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                Boolean bHasClick = true;
                for (int i = 0;i < Input.touchCount;i++)
                {
                    Touch touch = Input.GetTouch(i);
                    // A moved, ended or stationary touch stops the check without closing. Only
                    // touches in the Began or Canceled phase can close the tip, and only when none
                    // of their hits is the background or the item control.
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        bHasClick = false;
                        break;
                    }

                    Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                    RaycastHit[] hits = Physics.RaycastAll(ray);
                    for (int j = 0;j < hits.Length;j++)
                    {
                        GameObject go = hits[j].collider.gameObject;
                        if (go == m_BgIcon)
                        {
                            bHasClick = false;
                            break;
                        }
                        else
                        {
                            if (m_ButtonGo != null &&
                            go == m_ButtonGo)
                            {
                                bHasClick = false;
                                break;
                            }
                        }
                    }

                    if (!bHasClick)
                    {
                        break;
                    }
                }
    
                if (bHasClick)
                {
                    ClosePopEquipUI();
                }
            }
        }        
    }

    public void ClosePopEquipUI()
    {
        // Clears the control reference, then closes the popup through UIManager.
        m_ItemCtrl = null;
        UIManager.CloseUI(EUIID.TipShenQi, true);
    }
}
