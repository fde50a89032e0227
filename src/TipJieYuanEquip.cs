/*
 * Builds a pop-up tip for one JieYuan item from its table row. Init stores the unit, reads the row
 * by the unit's Id, and then fills several parts: the name, component, level limit, quality
 * background and effect, the base, decompose and suit attribute sections, the special symbol, an
 * optional strengthen suffix and the get-path block. UpdateSize then sizes the panel from the
 * heights of the attribute sections it built. Widgets are bound from the attribute list on the
 * first Init only, and later Inits reuse them. A frame timer started by Init drives Update, which
 * drops the selection when a press lands off the background and off the selected item's object.
 */
using UnityEngine;
using System;
using System.Text;
using Garrevex;

public class TipJieYuanEquip : ComponentBase
{
#region AttributeList Component
    public GameObject m_BgIcon;                  // 背景
    public UISprite m_QuailtyBg;                //品质背景
    public Transform m_QuailtyBgTr;             //品质特效父节点
    public JieYuanItemCtrl m_EquipCtrl;          // 装备物品
    public UILabel m_ItemName;                  // 物品名称
    public UILabel m_JieYuanComonent;           // 结缘组件
    public UILabel m_LevelLimit;                // 等级限制
    public UILabel m_JieYuanCombatPower;        // 物品战力
    public UIScrollView m_EquipScrollView;       // 物品滚动

    /// <summary>
    /// Its height and position are set by UpdateSize, and the BoxCollider on the same object is
    /// enabled only when the content overflows.
    /// </summary>
    private UIWidget m_Widget;                   // Panel
    private BoxCollider m_Collider;              // Collider
    private GameObject m_Slider;                 // 滑动条
    public GameObject m_BaseAttrRoot;            // 基础属性根节点
    public GameObject m_FenJieAttrRoot;          // 分解属性根节点
    public GameObject m_SuitAttrRoot;            // 套装属性
    public GameObject m_BaseAttrTip;             // 基础属性Tips
    public GameObject m_FenJieAttrTip;           // 分解属性Tips
    public GameObject m_SuitAttrTip;             // 套装属性Tips
    GameObject m_GetPath;                       // 获取途径
    UILabel m_NoPathLab;                        // 无法得到途径
    /// <summary>
    /// Set by Init and forced to false by InitGetPath when no path block is wanted. While true,
    /// UpdateSize adds 85 to the background height.
    /// </summary>
    public bool m_IsGetPath;                     // 是否显示获取途径
    public BoxCollider m_CenterBox;              // 一般物品在中间时，中心点
    public UIWidget m_AnchorWidget;              // 锚点，缩放用
    public UISprite m_JieYuanSymbol;            // 特殊物品标识
    #endregion

    /// <summary>
    /// Null when the unit's Id has no table row. Init then returns before any section is built.
    /// </summary>
    Tab_JieYuanBase m_Data;                      // 结缘物品
    /// <summary>
    /// Read from the player data pool in Init. ClosePopEquipUI deselects it and sets it to null.
    /// </summary>
    JieYuanItemCtrl m_ItemCtrl;                  // 选择中节点
    WELTATROJieYuanItemUnit m_EquipItem;               // 装备

    /// <summary>
    /// The selected item's own object. A press on it does not count as a press outside the tip.
    /// </summary>
    GameObject m_ButtonGo;                       // 弹出面板上的按钮
    /// <summary>
    /// True when a unit is given but is not found in the equipped set. It is passed to the base
    /// attribute tip.
    /// </summary>
    bool m_bIsCompare;                           // 是否比较用

    /// <summary>
    /// 每帧检测是否需要关闭物品弹窗
    /// </summary>
    public override void Update()
    {
        CheckToClose();
    }
    /// <summary>
    /// 销毁时恢复界面正常操作
    /// </summary>
    public override void OnDestroy()
    {
        // Clearing this flag lets TipJieYuanItem.Init show its action button again, because it
        // hides the button while the flag is set.
        GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
    }

    /// <summary>
    /// Null until the first InitAttr call, so it also marks whether the widgets are already bound.
    /// </summary>
    AttributeList attriList;

    /// <summary>
    /// The effect prefabs are cloned under the quality background by SetQualityEffect. The two TG
    /// prefabs are bound but are not used by SetQualityEffect.
    /// </summary>
    GameObject m_QualityEffect_Cheng;         //橙色物品时特效预制
    GameObject m_QualityEffect_Hong;         //红色物品时特效预制
    GameObject m_QualityEffect_Jin;         //金色物品时特效预制
    GameObject m_QualityEffect_TGHong;      //天工红物品时特效预制
    GameObject m_QualityEffect_TGJin;       //天工金物品时特效预制

    /// <summary>
    /// Each clone is given one of these names, so a later call can find it with Transform.Find
    /// instead of cloning again.
    /// </summary>
    private string m_QualityEffect_Cheng_Name;//橙色物品时特效名
    private string m_QualityEffect_Hong_Name;//红色物品时特效名
    private string m_QualityEffect_Jin_Name;//金色物品时特效名
    private string m_QualityEffect_TGHong_Name;//天工红物品时特效名
    private string m_QualityEffect_TGJin_Name;//天工金物品时特效名



    #region Initialize Function
    /// <summary>
    /// 初始化属性
    /// </summary>
    private void InitAttr()
    {
        if (attriList == null)
        {
            m_QualityEffect_Cheng_Name = "m_QualityEffect_Cheng_Name";
            m_QualityEffect_Hong_Name = "m_QualityEffect_Hong_Name";
            m_QualityEffect_Jin_Name = "m_QualityEffect_Jin_Name";
            m_QualityEffect_TGHong_Name = "m_QualityEffect_TGHong_Name";
            m_QualityEffect_TGJin_Name = "m_QualityEffect_TGJin_Name";

            // The indices below must match the order of objects, sprites and labels in the
            // prefab's attribute list. A changed order binds the wrong widget.
            attriList = GetAttrList();

            m_BgIcon = attriList.m_lstGameObj[14];
            m_EquipCtrl = CheckAndAddComp<JieYuanItemCtrl>(attriList.m_lstGameObj[15]);

            m_EquipScrollView = attriList.m_lstGameObj[5].GetComponent<UIScrollView>();
            m_BaseAttrRoot = attriList.m_lstGameObj[12];
            m_SuitAttrRoot = attriList.m_lstGameObj[13];
            m_BaseAttrTip = attriList.m_lstGameObj[16];
            m_FenJieAttrTip = attriList.m_lstGameObj[17];
            m_SuitAttrTip = attriList.m_lstGameObj[18];

            m_FenJieAttrRoot = attriList.m_lstGameObj[19];

            m_Widget = attriList.m_lstGameObj[20].GetComponent<UIWidget>();
            m_Collider = m_Widget.transform.GetComponent<BoxCollider>();
            m_Slider = attriList.m_lstGameObj[21];
            m_GetPath = attriList.m_lstGameObj[22];

            m_QuailtyBg = attriList.m_lstSprite[0];
            m_QuailtyBgTr = m_QuailtyBg.transform;

            m_ItemName = attriList.m_lstLabel[0];
            m_JieYuanComonent = attriList.m_lstLabel[2];
            m_LevelLimit = attriList.m_lstLabel[4];
            m_JieYuanCombatPower = attriList.m_lstLabel[3];
            m_NoPathLab = attriList.m_lstLabel[9];
            m_JieYuanSymbol = attriList.m_lstSprite[9];
          
            m_QualityEffect_Cheng = attriList.m_lstGameObj[6];
            m_QualityEffect_Hong = attriList.m_lstGameObj[7];
            m_QualityEffect_Jin = attriList.m_lstGameObj[8];
            m_QualityEffect_TGHong = attriList.m_lstGameObj[9];
            m_QualityEffect_TGJin = attriList.m_lstGameObj[10];
        }
    }

    /// <summary>
    /// 初始化装备信息
    /// </summary>
    /// <param name="itemUnit">装备</param>
    /// <param name="bIsGetPath">是否显示获取途径</param>
    public void Init(WELTATROJieYuanItemUnit itemUnit, bool bIsGetPath)
    {
        // Stored before anything else so that InitGetPath and UpdateSize use this call's choice.
        m_IsGetPath = bIsGetPath;

        InitAttr();
        // Reset on every call because the same component can be reused for another item.
        m_bIsCompare = false;

        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl;
        m_EquipItem = itemUnit;

        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        // Looked up by the unit's Id. With no row, no section is rebuilt, the widgets keep their
        // earlier content, and no update timer is created.
        m_Data = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
        if (m_Data == null) { return; }

        bool bIsEquip = false;
        if (m_EquipItem != null)
        {
            // The item counts as equipped when a lookup by its Guid finds it in the equipped set.
            bIsEquip = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanItemInEquipByGuid(m_EquipItem.Guid) == null ? false : true;
        }
        if (m_EquipItem != null && bIsEquip == false)
        {
            m_bIsCompare = true;
        }

        // Order matters. Every section must exist before UpdateSize measures the first children of
        // their roots, and InitBaseAttr also fills the combat power label.
        InitBaseInfo();
        InitBaseAttr();
        InitFenJieAttr();
        InitSuitAttr();
        InitSpecialSymbol();

        if (m_EquipItem != null && bIsEquip)
        {
            // Runs after InitBaseInfo because it appends to the name text that InitBaseInfo wrote.
            InitStrengthInfo();
        }

        // InitGetPath may clear m_IsGetPath, so it must run before UpdateSize, which reads that
        // flag.
        InitGetPath();
        UpdateSize();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// 初始化结缘物品的基础信息模块
    /// </summary>
    private void InitBaseInfo()
    {
        // Shows the icon for the table ID and clears its level label.
        m_EquipCtrl.ChangeItem(m_Data.ID, true, true);
        m_EquipCtrl.SetLevelLabel(string.Empty);
        var suitData = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(m_Data.SuitId);
        if (suitData != null)
        {
            // The name is the suit name followed by the item name, wrapped in the quality colour
            // and closed with NGUI's [-] tag. For example, suit "A" and item "B" give the colour
            // tag, then "AB", then [-].
            m_ItemName.text = string.Format("{0}{1}[-]", Utils.GetFellowNameColor(m_Data.Quality), suitData.Name + m_Data.Name);
        }
        else
        {
            m_ItemName.text = string.Format("{0}{1}[-]", Utils.GetFellowNameColor(m_Data.Quality), m_Data.Name);
        }

        m_JieYuanComonent.text = JieYuanData.GetJieYuanComponentName((EJieYuanComponent)m_Data.Component);
        m_LevelLimit.text = Utils.GetLvlString(m_Data.UnLockLevel);
        // Red only while the player is below the unlock level. For example, level 30 against
        // unlock 40 is red, and level 40 is white.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < m_Data.UnLockLevel)
        {
            m_LevelLimit.color = Color.red;
        }
        else
        {
            m_LevelLimit.color = Color.white;
        }
        // Both the sprite and the effect are skipped when there is no quality background.
        if (m_QuailtyBg != null)
        {
            m_QuailtyBg.spriteName = Singleton<TipsManager>.Instance.GetQualityBg(m_Data.Quality);
            SetQualityEffect(m_Data.Quality);
        }
    }

    /// <summary>
    /// 初始化物品强化信息（比如+10等根据实际物品情况而定）
    /// </summary>
    void InitStrengthInfo()
    {
         // The strengthen level is read per component from the player's JieYuan data, not from the
         // unit itself.
         int nLv = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenLevel(m_Data.Component);
          // Only positive levels are shown. For example, level 10 appends "[5FFFB9FF]+10[-]" after
          // the name.
          if (nLv > 0 )
          {
             // The builder is pooled and is returned once the string has been taken from it.
             StringBuilder builder = MyStrBuilder.Get();
             builder.Append("[5FFFB9FF]");
             builder.Append("+");
             builder.Append(nLv);
             builder.Append("[-]");
             string str = builder.ToString();
             MyStrBuilder.Recycle(builder);
             m_ItemName.text += str;
         }
    }

    /// <summary>
    /// 更新装备信息下部分的Item并决定Panel的高度
    /// </summary>
    private void UpdateSize()
    {
        // Sums the heights of the active base and suit attribute tips. The decompose section is
        // not measured.
        int nAddSize = 0;

        if (m_BaseAttrRoot.transform.childCount > 0)
        {
            JieYuanBaseAttrTip tip = CheckAndAddComp<JieYuanBaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject);
            if (tip.gameObject.activeSelf)
            {
                nAddSize += tip.BaseAttrHeight;
            }
        }

        if (m_SuitAttrRoot.transform.childCount > 0)
        {
            JieYuanSuitAttrTip tip = CheckAndAddComp<JieYuanSuitAttrTip>(m_SuitAttrRoot.transform.GetChild(0).gameObject);
            if (tip.gameObject.activeSelf)
            {
                // Leaves a 10-pixel gap and places the suit root under the base section. For
                // example, a base height of 120 puts the suit root at y = -130, and the total
                // becomes 130 plus the suit height.
                nAddSize += 10;
                m_SuitAttrRoot.transform.localPosition = new Vector3(0, -nAddSize, 0);
                nAddSize += tip.AttrHeight;
            }
        }

        // 265 is the largest visible content height. Taller content keeps that height and scrolls.
        if (nAddSize >= 265)
        {
            m_Widget.height = 265 + 0;
            m_Widget.transform.localPosition = Vector3.zero;
            m_FenJieAttrRoot.transform.localPosition = Vector3.zero;
            UISprite bgSprite = m_BgIcon.GetComponent<UISprite>();
            // With full-height content the background is fixed at 510, plus 85 when the get-path
            // block is shown.
            bgSprite.height = 510 + 00;

            if(m_IsGetPath)
            {
                bgSprite.height = bgSprite.height + 85;
            }
            // The collider and slider are switched on only in this branch, where the content can
            // scroll.
            m_Collider.enabled = true;
            if (!m_Slider.activeSelf)
            {
                m_Slider.SetActive(true);
            }
        }
        else
        {
            // For shorter content, a 4-pixel pad is added. The widget shrinks and moves up by half
            // the unused space, the decompose root moves up by all of it, and the background
            // shrinks by it. For example, 196 becomes 200, the offset is 65, the widget is placed
            // at y = 32 after integer division, the decompose root at y = 65, and the background
            // becomes 445.
            nAddSize += 4;
            int nOffSet = 265 - nAddSize;
            m_Widget.height = nAddSize;
            m_Widget.transform.localPosition = new Vector3(0, nOffSet / 2, 0);
            m_FenJieAttrRoot.transform.localPosition = new Vector3(0, nOffSet, 0);
            UISprite bgSprite = m_BgIcon.GetComponent<UISprite>();
            bgSprite.height = 510 - nOffSet;
            if (m_IsGetPath)
            {
                bgSprite.height = bgSprite.height + 85;
            }
            m_Collider.enabled = false;
            if (m_Slider.activeSelf)
            {
                m_Slider.SetActive(false);
            }
        }
        // Puts the scroll view back at its start after the size change.
        m_EquipScrollView.ResetPosition();
    }

    /// <summary>
    /// 设置物品特效，如橙色和红色
    /// </summary>
    /// <param name="nQuality"></param>
    private void SetQualityEffect(int nQuality)
    {
        if (m_QuailtyBg == null)
        {

            return;
        }

        // Hides every effect first, so a reused tip shows only the current quality's effect.
        for (int i = 0; i < m_QuailtyBgTr.childCount; i++)
        {
            m_QuailtyBgTr.GetChild(i).gameObject.SetActive(false);
        }


        // Qualities below 4 show no effect.
        if (nQuality < 4)
        {
            return;
        }

        Transform trEffect = null;
        // Quality 4 uses the Cheng prefab, 5 uses Hong, and 6 or above uses Jin. An existing child
        // with the matching name is switched back on; otherwise the prefab is cloned under the
        // background and given that name.
        if (nQuality == 4)
        {
            trEffect = m_QuailtyBgTr.Find(m_QualityEffect_Cheng_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            trEffect = NGUITools.AddChild(m_QuailtyBg.gameObject, m_QualityEffect_Cheng).transform;
            trEffect.name = m_QualityEffect_Cheng_Name;
            trEffect.gameObject.SetActive(true);
        }
        else if (nQuality == 5)
        {
            trEffect = m_QuailtyBgTr.Find(m_QualityEffect_Hong_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            trEffect = NGUITools.AddChild(m_QuailtyBg.gameObject, m_QualityEffect_Hong).transform;
            trEffect.name = m_QualityEffect_Hong_Name;
            trEffect.gameObject.SetActive(true);
        }
        else if (nQuality >= 6)
        {
            trEffect = m_QuailtyBgTr.Find(m_QualityEffect_Jin_Name);
            if (trEffect != null)
            {
                trEffect.gameObject.SetActive(true);
                return;
            }
            trEffect = NGUITools.AddChild(m_QuailtyBg.gameObject, m_QualityEffect_Jin).transform;
            trEffect.name = m_QualityEffect_Jin_Name;
            trEffect.gameObject.SetActive(true);
        }
    }
    #endregion

    #region 基础属性
    /// <summary>
    /// 初始化基础属性
    /// </summary>
    void InitBaseAttr()
    {
        // The root is cleared first, so a reused panel rebuilds the base attributes for the
        // current item.
        ComponentTools.DestroyChildrenComponents(m_BaseAttrRoot.transform, this);
        if (m_BaseAttrTip != null)
        {
            // Clones the template under the cleared root, and the new tip fills itself from the
            // row and the unit.
            GameObject goTip = NGUITools.AddChild(m_BaseAttrRoot, m_BaseAttrTip);
            JieYuanBaseAttrTip jieYuanTip = CheckAndAddComp<JieYuanBaseAttrTip>(goTip);
            jieYuanTip.InitJieYuanBaseAttr(m_Data, m_EquipItem, m_bIsCompare);
            // The combat power shown is the base tip's value truncated to an int.
            m_JieYuanCombatPower.text = ((int)jieYuanTip.BaseCombatPower).ToString();
        }
    }
    #endregion

    #region 分解属性
    /// <summary>
    /// 初始化分解属性
    /// </summary>
    void InitFenJieAttr()
    {
        // Same rule: the root is cleared, then decompose attributes are built for the current item.
        ComponentTools.DestroyChildrenComponents(m_FenJieAttrRoot.transform, this);
        // A null template leaves the section empty.
        if (m_FenJieAttrTip != null)
        {
            GameObject goTip = NGUITools.AddChild(m_FenJieAttrRoot, m_FenJieAttrTip);
            JieYuanFenJieTip jieYuanFenJieTip = CheckAndAddComp<JieYuanFenJieTip>(goTip);
            jieYuanFenJieTip.InitFenJie(m_Data);
        }
    }
    #endregion

    #region 套装属性
    /// <summary>
    /// 初始化套装属性
    /// </summary>
    public void InitSuitAttr()
    {
        // Cleared every time, so a row without a suit leaves the root with no children.
        ComponentTools.DestroyChildrenComponents(m_SuitAttrRoot.transform, this);
        if (m_SuitAttrTip != null)
        {
            // A SuitId of 0 builds no suit section, and UpdateSize then finds no child there and
            // adds no height.
            if (m_Data.SuitId != 0)
            {
                GameObject goTip = NGUITools.AddChild(m_SuitAttrRoot, m_SuitAttrTip);
                JieYuanSuitAttrTip jieYuanTip = CheckAndAddComp<JieYuanSuitAttrTip>(goTip);
                jieYuanTip.InitSuitAttr(m_Data, false);
            }
        }
    }
    #endregion

    #region 界面按钮相关
    /// <summary>
    /// 显示操作按钮
    /// </summary>
    public void ShowBtn()
    {
        if (m_ItemCtrl == null || m_EquipItem == null)
        {
            return;
        }
        var jieyuanItem = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanItemInEquipByGuid(m_EquipItem.Guid);
    }
    #endregion

    #region 获取途径
    /// <summary>
    /// 初始化获取途径
    /// </summary>
    public void InitGetPath()
    {
        // When there is no row or the caller asked for no path, the flag is forced to false so
        // UpdateSize adds no extra 85 pixels.
        if (m_Data == null || !m_IsGetPath)
        {
            m_IsGetPath = false;
            if (m_GetPath.activeSelf)
            {
                m_GetPath.SetActive(false);
            }
            return;
        }
        // The row is found by the item's GetPathId, and its NoPathID selects the client dictionary
        // string shown in the label.
        Tab_GetPathInfo path = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(m_Data.GetPathId);
        if (path != null)
        {
            if (!m_GetPath.activeSelf)
            {
                m_GetPath.SetActive(true);
            }
            m_NoPathLab.text = StrDictionary.GetClientDictionaryString(path.NoPathID);
        }
        else
        {
            if (m_GetPath.activeSelf)
            {
                m_GetPath.SetActive(false);
            }
            // When the row is missing, the block is hidden and the ID is logged as an error.
            LogModule.ErrorLog("Tab_GetPathInfo表 ID 為 " + m_Data.GetPathId + " 的數據不存在！");
        }
    }
    #endregion
    /// <summary>
    /// Shows one of three sprites for SpecialSymbol values 0, 1 and 2, and hides the symbol for any
    /// other value. For example, 1 gives JieYuan_Tip_2.
    /// </summary>
    private void InitSpecialSymbol()
    {
        int nSsi = m_Data.SpecialSymbol;
        m_JieYuanSymbol.gameObject.SetActive(true);
        switch (nSsi)
        {
            case 0:
                m_JieYuanSymbol.spriteName = "JieYuan_Tip_1";
                break;
            case 1:
                m_JieYuanSymbol.spriteName = "JieYuan_Tip_2";
                break;
            case 2:
                m_JieYuanSymbol.spriteName = "JieYuan_Tip_3";
                break;
            default:
                m_JieYuanSymbol.gameObject.SetActive(false);
                break;
        }
    }
    #region ButtonEnvent
    /// <summary>
    /// 每帧检测是否需要关闭物品弹窗
    /// </summary>
    public void CheckToClose()
    {
        // The editor and standalone builds check the mouse; every other platform checks touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            // Acts only on the frame the left button goes down.
            if (Input.GetMouseButtonDown(0))
            {
                bool bIsClose = true;
                Vector3 mousePos;

                mousePos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(mousePos);
                // RaycastAll returns every collider on the ray, so a press over the background or
                // the selected object keeps the tip even when other colliders lie in front of it.
                RaycastHit[] hits = Physics.RaycastAll(ray);

                foreach (var item in hits)
                {
                    if (item.collider.gameObject == m_BgIcon)
                    {
                        bIsClose = false;
                        break;
                    }
                    else if (m_ButtonGo != null && item.collider.gameObject == m_ButtonGo)
                    {
                        bIsClose = false;
                        break;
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
                bool bIsClose = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    var touch = Input.GetTouch(i);
                    // A touch that is moving, ended or stationary keeps the tip for this frame.
                    // Only touches in other phases are raycast.
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        bIsClose = false;
                        break;
                    }
                    else
                    {
                        RaycastHit[] hits;
                        Ray ray;

                        ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                        hits = Physics.RaycastAll(ray);

                        foreach (var item in hits)
                        {
                            if (item.collider.gameObject == m_BgIcon)
                            {
                                bIsClose = false;
                                break;
                            }
                            else if (m_ButtonGo != null && item.collider.gameObject == m_ButtonGo)
                            {
                                bIsClose = false;
                                break;
                            }
                        }
                        // One touch over the tip is enough, so the scan stops.
                        if (bIsClose == false)
                        {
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
    }

    /// <summary>
    /// Only deselects the stored item control and clears the reference. No UI is closed here, and
    /// m_ButtonGo keeps its old object.
    /// </summary>
    public void ClosePopEquipUI()
    {
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.SetSelect(false);
        }
        m_ItemCtrl = null;
    }
    #endregion
}
