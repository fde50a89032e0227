/*
 * Shows a pop-up tip for a single item. Awake resolves the child widgets from fixed paths and an
 * indexed attribute list. Init or Init_Compare then fill the labels, build the attribute
 * sub-panels from template objects and size the background. Init reads the item from the player
 * data pool and also places the panel beside a given point with a scale-in tween; Init_Compare
 * takes the item as an argument and only sizes the panel. The sizing methods must run after the
 * content methods, because they read the children those methods create and the scroll view's
 * bounds. Each frame, Update closes the tip when a click or touch lands outside the background and
 * the controller object.
 */
using UnityEngine;
using Garrevex;

public class TipBenYuanEquip : ComponentBase
{
    /// <summary>
    /// 背景icon
    /// </summary>
    private GameObject m_BgIcon;

    /// <summary>
    /// 装备脚本
    /// </summary>
    private BenYuanItemCtrl m_EquipCtrl;

    /// <summary>
    /// 名称
    /// </summary>
    private UILabel m_ItemName;
    /// <summary>
    /// 强化等级
    /// </summary>
    private UILabel m_QiangHuaLvl;

    /// <summary>
    /// 本源部位
    /// </summary>
    private UILabel m_BenYuanComponent;

    /// <summary>
    /// 本源战力
    /// </summary>
    private UILabel m_BenYuanCombatPower;

    /// <summary>
    /// 品质边框
    /// </summary>
    private UISprite m_QuailtyBg;

    /// <summary>
    /// 右上标签icon
    /// </summary>
    private UISprite m_TopRightTitle;
    /// <summary>
    /// 基础属性
    /// </summary>
    private GameObject m_BaseAttrRoot;
    /// <summary>
    /// 神迹属性
    /// </summary>
    private GameObject m_MiracleAttrRoot;
    /// <summary>
    /// 基础属性提示
    /// </summary>
    private GameObject m_BaseAttrTip;
    /// <summary>
    /// 神迹属性提示
    /// </summary>
    private GameObject m_MiracleOrXiLianAttrTip;
    /// <summary>
    /// 滑动区域
    /// </summary>
    private UIScrollView m_EquipScrollView;

    /// <summary>
    /// 装备限制
    /// </summary>
    private GameObject m_BenYuanLimitObj;
    /// <summary>
    /// 装备限制左边文字
    /// </summary>
    private UILabel m_LeftLimitLabel;
    /// <summary>
    /// 装备限制右边文字
    /// </summary>
    private UILabel m_RightLimitLabel;

    /// <summary>
    /// 按钮实例化
    /// </summary>
    private GameObject m_ButtonObj;

    /// <summary>
    /// 按钮逻辑
    /// </summary>
    private ItemButtonLogic m_ButtonControl;

    /// <summary>
    /// 碰撞框
    /// </summary>
    private BoxCollider m_CenterBox;

    /// <summary>
    /// 弹出框位置锚点
    /// </summary>
    private UIWidget m_AnchorWidget;
    /// <summary>
    /// Cached transform of the anchor widget; ScaleEffect moves each of its direct children when
    /// the pivot flips.
    /// </summary>
    private Transform m_AnchorWidgetTr;

    /// <summary>
    /// 本源数据
    /// </summary>
    private WELTATROBenYuanItemUnit m_EquipItem;
	
	/// <summary>
    /// 本源静态数据
    /// </summary>
	private Tab_BenYuanItemBase m_Data;

    /// <summary>
    /// 按钮管理器控制器
    /// </summary>
    private BenYuanItemCtrl m_ItemCtrl;

    /// <summary>
    /// 按钮GameObject
    /// </summary>
    private GameObject m_ButtonGo;

    /// <summary>
    /// 是否显示按钮
    /// </summary>
    private bool m_IsShowButton;
	
    /// <summary>
    /// The path strings and list indices must match the prefab's hierarchy and attribute order; if
    /// a path is not found, Find returns null and the following .gameObject access throws.
    /// </summary>
    private void SetAttributes()
    {
        m_BgIcon = transform.Find("Container/Scale/BgIcon").gameObject;

        m_BaseAttrRoot = transform.Find("Container/MainPanel/CommonInfo/Scroll View/Common/BaseAttrRoot").gameObject;
        m_MiracleAttrRoot = transform.Find("Container/MainPanel/CommonInfo/Scroll View/Common/MiracleAttrRoot").gameObject;

        m_BenYuanLimitObj = transform.Find("Container/MainPanel/ProfessionLimit").gameObject;
        m_ButtonObj = transform.Find ("Container/MainPanel/Button").gameObject;

        AttributeList attrList = GetAttrList ();
		// Index 0 holds the icon controller that InitBaseInfo later hands the item to through
		// ChangeItem.
		m_EquipCtrl = this.CheckAndAddComp<BenYuanItemCtrl> (attrList.m_lstGameObj [0], true);

        m_ItemName = attrList.m_lstGameObj [1].GetComponent<UILabel>();
        m_QiangHuaLvl = attrList.m_lstGameObj [2].GetComponent<UILabel>();
        m_BenYuanComponent = attrList.m_lstGameObj[3].GetComponent<UILabel> ();
        m_BenYuanCombatPower = attrList.m_lstGameObj[4].GetComponent<UILabel>();

        m_QuailtyBg = attrList.m_lstGameObj[5].GetComponent<UISprite>();
        m_TopRightTitle = attrList.m_lstGameObj[6].GetComponent<UISprite>();

        m_BaseAttrTip = attrList.m_lstGameObj[7];
        m_MiracleOrXiLianAttrTip = attrList.m_lstGameObj[8];

        // The scroll view's bounds drive the height maths in UpdateSize and UpdateSize_Compare.
        m_EquipScrollView = attrList.m_lstGameObj[9].GetComponent<UIScrollView>();
		
		m_LeftLimitLabel = attrList.m_lstGameObj[10].GetComponent<UILabel> ();
		m_RightLimitLabel = attrList.m_lstGameObj[11].GetComponent<UILabel> ();
		
        m_CenterBox = attrList.m_lstGameObj[13].GetComponent<BoxCollider>();

        
        // The anchor's transform is cached here so ScaleEffect can reposition its children without
        // looking it up again.
        m_AnchorWidget = attrList.m_lstGameObj[14].GetComponent<UIWidget>();
        m_AnchorWidgetTr = m_AnchorWidget.transform;
    }

    public override void Awake ()
    {
        // Fields are resolved first so that every later call (Init, Update, CheckToClose) finds
        // its references set.
        SetAttributes ();
		CreateUpdateTimer (UpdateTimerType.FRAME);
    }
	
    public override void Update ()
    {
        CheckToClose();
    }

    /// <summary>
    /// 处理光标朝向改变
    /// </summary>
    /// <param name="bIsRight"></param>
    void ScaleEffect(bool bIsRight)
    {
        // Flips the pivot to the side the tip opens on and shifts each child by half the anchor
        // width, for example ±200 for a width of 400, so the content sits on that side of the
        // anchor point.
        if(m_AnchorWidget != null)
        {
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
            }


            // Reuses an existing TweenScale if there is one, so repeated calls do not stack
            // components; all its settings are overwritten each time.
            TweenScale tween_Tip = m_AnchorWidget.gameObject.GetComponent<TweenScale>();

            if (tween_Tip == null)
            {
                tween_Tip = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }

            tween_Tip.from = Vector3.zero;
            tween_Tip.to = Vector3.one;
            tween_Tip.style = UITweener.Style.Once;
            tween_Tip.duration = 0.25f;
            tween_Tip.delay = 0.0f;
            // Unscaled time keeps the 0.25-second pop-in running even when the game's time scale
            // is changed.
            tween_Tip.ignoreTimeScale = true;
            tween_Tip.animationCurve = new AnimationCurve(new Keyframe(0.0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1.0f, 1.0f, 0.09053117f, 0.09053117f));
        }
    }
	
	public void Init_Compare (WELTATROBenYuanItemUnit vItem, bool bIsShowBtn, bool bIsCompare = false)
    {
        // The flag is set before ShowBtn, which may clear it again when no item controller exists.
        m_IsShowButton = bIsShowBtn;
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.BenYuanItemCtrl;
        m_EquipItem = vItem;
        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        // Unlike Init, a null item here only logs and returns, and the tip stays open.
        if (m_EquipItem == null)
        {
            LogModule.ErrorLog("Error");
            return;
        }
        m_Data = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_EquipItem.Id);
        // With no static row for the item's Id, nothing is filled in, and the labels keep whatever
        // they held before.
        if (m_Data == null)
        {
            return;
        }

        // Buttons are offered only when the tip is not for another player's item or an auction
        // item.
        if (!GameManager.gameManager.OtherPlayerData.IsOtherTips && !GameManager.gameManager.PlayerDataPool.IsAuctionTip)
        {
            if (bIsShowBtn)
            {
                ShowBtn ();
            }
        }

        InitBaseInfo ();
        InitAddCombatValue();
        InitBaseAttr();
        InitEquiped ();
        InitMiracleAttr();
        if (bIsCompare)
        {
            // The arrow object is looked up by name as a sibling of the combat power label, under
            // that label's parent.
            if (GameManager.gameManager.PlayerDataPool.BenYuanData.CanShowCombatArrow(vItem))
                m_BenYuanCombatPower.transform.parent.Find("arrowup").gameObject.SetActive(true);
        }
        CheckLine();

        // Sizing comes last because it measures the sub-panels and scroll bounds built by the
        // calls above.
        UpdateSize_Compare();
    }
	
    public void Init (Vector3 pos, bool bIsRight, bool bIsShowBtn)
    {
        // The pivot and tween are set before any data checks, so they apply even when the method
        // returns early.
        ScaleEffect(bIsRight);
        m_IsShowButton = bIsShowBtn;
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.BenYuanItemCtrl;
        m_EquipItem = GameManager.gameManager.PlayerDataPool.TipBenYuanItem;
        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        // A missing item closes the tip at once, rather than leaving an empty panel on screen.
        if (m_EquipItem == null)
        {
            LogModule.ErrorLog ("Error");
            ClosePopEquipUI();
            return;
        }

		m_Data = Garrevex.DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_EquipItem.Id);
		if (m_Data == null)
        {
            return;
        }

        if (!GameManager.gameManager.OtherPlayerData.IsOtherTips && !GameManager.gameManager.PlayerDataPool.IsAuctionTip)
        {
            if (bIsShowBtn)
            {
                ShowBtn ();
            }
        }

        InitBaseInfo ();
        InitAddCombatValue();
        InitEquiped ();
        InitBaseAttr();
        InitMiracleAttr ();
        CheckLine();

        // Uses the same content order as Init_Compare, then sizes the panel and places it relative
        // to pos.
        UpdateSize (pos, bIsRight);
    }

    private void InitBaseInfo()
    {
        // The icon controller gets the item before the labels are written.
        m_EquipCtrl.ChangeItem(m_EquipItem);

        m_ItemName.text = m_Data.Name;
        // Level text follows the item's level and the static MaxLevel; with MaxLevel 10, level 10
        // or more shows "(MAX)", level 3 shows "+3", and level 0 shows nothing.
        if (m_EquipItem.Level > 0)
        {
            if(m_EquipItem.Level >= m_Data.MaxLevel)
            {
                m_QiangHuaLvl.text = "(MAX)";
            }
            else
            {
                m_QiangHuaLvl.text = "+" + m_EquipItem.Level.ToString();
            }
            
        }
        else
        {
            m_QiangHuaLvl.text = string.Empty;
        }

        m_BenYuanComponent.text = BenYuanData.GetComponentName(m_Data.Component);

        // Quality is used directly as an index into the color strings, so it must be within that
        // array's range.
        m_LeftLimitLabel.text = ColorManager.ItemQualityColor[m_Data.Quality];
        // Qualities above 2 append one dictionary string, and all others append a different one.
        if (m_Data.Quality > 2)
        {
            m_LeftLimitLabel.text += StrDictionary.GetClientDictionaryString(1662169);
        }
        else
        {
            m_LeftLimitLabel.text += StrDictionary.GetClientDictionaryString(1662170);
        }

        // The right-hand label joins the component name with the step text derived from Step.
        m_RightLimitLabel.text = BenYuanData.GetComponentName(m_Data.Component) + BenYuanData.GetJieLvl2(m_Data.Step);
    }

    private void InitEquiped()
    {
        // Equipped status takes priority; otherwise a non-positive Guid shows the second icon, and
        // any other item hides the icon.
        if (GameManager.gameManager.PlayerDataPool.BenYuanData.IsEquiped(m_EquipItem.Guid))
        {
            m_TopRightTitle.gameObject.SetActive(true);
            m_TopRightTitle.spriteName = "tipicon_15";
        }
        else if (m_EquipItem.Guid <= 0)
        {
            m_TopRightTitle.gameObject.SetActive(true);
            m_TopRightTitle.spriteName = "tipicon_14";
        }
        else
        {
            m_TopRightTitle.gameObject.SetActive(false);
        }
    }
	
    private void InitAddCombatValue()
    {
        // Only items with a positive Guid get a computed combat power; all others show a fixed
        // dictionary string.
        if (m_EquipItem.Guid > 0)
        {
            m_BenYuanCombatPower.text = BenYuanData.GetCombatPower(m_EquipItem).ToString();
        }
        else
        {
            m_BenYuanCombatPower.text = StrDictionary.GetClientDictionaryString(1662171);
        }
    }

    private void UpdateSize_Compare()
    {
        // 172 is the fixed base height; the scroll content height, a 60 footer and a 90 button
        // strip are added to it, and the total is capped at 576.
        int height = 172;
        int nAllAttrHeight = 0;
        // Only the first child of each root is measured; nAllAttrHeight places the miracle panel
        // below the base panel with a 20 gap, for example at y -100 when the base panel is 80
        // high.
        if (m_BaseAttrRoot.transform.childCount != 0)
        {
            BaseAttrTip itemBase = this.CheckAndAddComp<BaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject,true);
            nAllAttrHeight += itemBase.BaseAttrHeight;
        }
        if (m_MiracleAttrRoot.transform.childCount != 0)
        {
            //添加GameObject的间距20
            nAllAttrHeight += 20;
            m_MiracleAttrRoot.transform.localPosition = new Vector3(0, -nAllAttrHeight, 0);

            MiracleOrXiLianAttrTip miracleBase = this.CheckAndAddComp<MiracleOrXiLianAttrTip>(m_MiracleAttrRoot.transform.GetChild(0).gameObject, true);
            nAllAttrHeight += miracleBase.MiracleAttrHeight;
        }

        // Float bounds are truncated to int when they are added to the height.
        height += (int)m_EquipScrollView.bounds.size.y;

        // Scroll content taller than 195 fixes the height at 360 and lets the content be dragged
        // inside a 200-high hit box; for example, bounds of 250 give 360+60=420, plus 90 with a
        // button = 510.
        if (m_EquipScrollView.bounds.size.y > 195)
        {
            height = 360;
            m_BenYuanLimitObj.transform.localPosition = new Vector3 (0, -360, 0);
            m_CenterBox.center = Vector3.zero;
            m_CenterBox.size = new Vector3(m_EquipScrollView.bounds.size.x, 200, m_EquipScrollView.bounds.size.z);
            m_EquipScrollView.disableDragIfFits = false;
        }
        else
        {
            // Shorter content, for example 150, gives a height of 322 and OffHeight 50; the
            // collider is shifted up by 25 (integer division) and matches the bounds, and dragging
            // is turned off because everything fits.
            int OffHeight = 200 - (int)m_EquipScrollView.bounds.size.y;
            m_CenterBox.center = new Vector3(0, OffHeight / 2, 0);
            m_CenterBox.size = m_EquipScrollView.bounds.size;
            m_EquipScrollView.disableDragIfFits = true;
        }

        height += 60;

        if (m_ButtonObj.activeSelf)
        {
            // The button sits just below the content; for example, at height 382 it goes to y
            // -372, and the height then grows to 472.
            m_ButtonObj.transform.localPosition = new Vector3 (0, -height + 10, 0);
            height += 90;
        }

        if (height > 576)
        {
            height = 576;
        }
        
        // The background sprite's height is the only visible size change, and CheckToClose uses
        // the same object as the inside-the-tip hit target.
        UISprite sprite = m_BgIcon.GetComponent<UISprite>();
        sprite.height = height;

    }

    /// <summary>
    /// 设置面板的大小
    /// </summary>
    private void UpdateSize(Vector3 pos, bool bIsRight)
    {
        // Height logic is the same as in UpdateSize_Compare; after that, the final panel is
        // positioned from pos.
        int height = 172;
        int nAllAttrHeight = 0;
        //第一位应该是基础属性
        if (m_BaseAttrRoot.transform.childCount != 0)
        {
            BaseAttrTip itemBase = this.CheckAndAddComp<BaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject,true);
            nAllAttrHeight += itemBase.BaseAttrHeight;
        }
        //第二位应该是神迹属性
        if (m_MiracleAttrRoot.transform.childCount != 0)
        {
            //添加GameObject的间距20
            nAllAttrHeight += 20;
            m_MiracleAttrRoot.transform.localPosition = new Vector3(0, -nAllAttrHeight, 0);

            MiracleOrXiLianAttrTip miracleBase = this.CheckAndAddComp<MiracleOrXiLianAttrTip>(m_MiracleAttrRoot.transform.GetChild(0).gameObject, true);
            nAllAttrHeight += miracleBase.MiracleAttrHeight;
        }

        height += (int)m_EquipScrollView.bounds.size.y;

        if (m_EquipScrollView.bounds.size.y > 195)
        {
            height = 360;
            m_BenYuanLimitObj.transform.localPosition = new Vector3 (0, -360, 0);
            m_CenterBox.center = Vector3.zero;
            m_CenterBox.size = new Vector3(m_EquipScrollView.bounds.size.x, 200, m_EquipScrollView.bounds.size.z);
            m_EquipScrollView.disableDragIfFits = false;
        }
        else
        {
            int OffHeight = 200 - (int)m_EquipScrollView.bounds.size.y;
            m_CenterBox.center = new Vector3(0, OffHeight / 2, 0);
            m_CenterBox.size = m_EquipScrollView.bounds.size;
            m_EquipScrollView.disableDragIfFits = true;
        }

        height += 60;

        if (m_ButtonObj.activeSelf)
        {
            m_ButtonObj.transform.localPosition = new Vector3 (0, -height + 10, 0);
            height += 90;
        }

        if (height > 576)
        {
            height = 576;
        }

        UISprite sprite = m_BgIcon.GetComponent<UISprite>();
        sprite.height = height;

        //为了图片好看点，模型位置修正
        float PanelWidth = sprite.width;
        float PanelHeigth = height;
        // Moves the panel by half of the sprite's width toward the side it opens on, to match the
        // pivot chosen in ScaleEffect.
        if (bIsRight)
        {
            pos.x += PanelWidth / 2;
        }
        else
        {
            pos.x -= PanelWidth / 2;
        }
        UIRoot Root = UIRoot.list[0];
        if (Root == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        // Keeps the panel's bottom above the bottom of the root's design height; for example, with
        // manualHeight 720 the offset is 360, and with height 472 a pos.y of -200 (160 < 472) is
        // raised to 112.
        float fOffset = Root.manualHeight / 2;
        if (pos.y + fOffset < PanelHeigth)
        {
            pos.y = PanelHeigth - fOffset;
        }
        this.transform.localPosition = pos;
    }

    /// <summary>
    /// 基础属性
    /// </summary>
    private void InitBaseAttr()
    {
        // The childCount check means the base sub-panel is created only the first time for this
        // tip, from the template's copy.
        if (m_BaseAttrTip != null && m_BaseAttrRoot.transform.childCount == 0)
        {
            GameObject go = NGUITools.AddChild(m_BaseAttrRoot, m_BaseAttrTip, false);
            BaseAttrTip itemBase = this.CheckAndAddComp<BaseAttrTip>(go, true);
            itemBase.InitBenYuanBaseAttr(m_EquipItem.Id, m_EquipItem.Level);
        }
    }

    /// <summary>
    /// 检查是否关闭下划线
    /// </summary>
    private void CheckLine()
    {
        // Hides the divider line on the miracle sub-panel, which is the last section shown.
        if (m_MiracleAttrRoot.transform.childCount > 0)
        {
            this.CheckAndAddComp<MiracleOrXiLianAttrTip> (m_MiracleAttrRoot.transform.GetChild (0).gameObject, true).CloseLine ();
        }
    }

    private void InitMiracleAttr()
    {
        // Like the base panel, this is built only when the root has no child yet.
        if (m_MiracleOrXiLianAttrTip != null && m_MiracleAttrRoot.transform.childCount == 0)
        {
            // Items with a non-positive Guid show random attributes taken from the static data;
            // all other items show their own rolled attributes.
            if(m_EquipItem.Guid <= 0)
            {
                GameObject go = NGUITools.AddChild(m_MiracleAttrRoot, m_MiracleOrXiLianAttrTip, false);
                MiracleOrXiLianAttrTip tip = this.CheckAndAddComp<MiracleOrXiLianAttrTip>(go, true);
                tip.InitRandomMiracleAttr(m_Data);
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_MiracleAttrRoot, m_MiracleOrXiLianAttrTip, false);
                MiracleOrXiLianAttrTip tip = this.CheckAndAddComp<MiracleOrXiLianAttrTip>(go, true);
                tip.InitMiracleAttr(m_EquipItem);
            }
        }
    }

    private void ShowBtn ()
    {
        //如果是装备按钮管理器没有初始化 则也不显示装备按钮
        if (m_ItemCtrl == null)
        {
            m_IsShowButton = false;

            return;
        }

        // Activating the row matters to the sizing methods, which read activeSelf to add space for
        // the button.
        m_ButtonObj.SetActive (true);

        GameManager.gameManager.PlayerDataPool.BenYuanData.IsEquiped(m_EquipItem.Guid);

    }
    public void CheckToClose()
    {
        // Desktop and editor builds check the left mouse press; all other platforms check touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE ())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isCloseEquipTips = true;
                Vector3 point = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(point);
                // RaycastAll hits are checked in any order; a hit on the background or on the
                // controller's object keeps the tip open.
                foreach (RaycastHit hit in Physics.RaycastAll(ray))
                {
                    if (hit.collider.gameObject == m_BgIcon)
                    {
                        isCloseEquipTips = false;
                        break;
                    }
                    else if (m_ButtonGo != null && hit.collider.gameObject == m_ButtonGo)
                    {
                        isCloseEquipTips = false;
                        break;
                    }
                }
                if (isCloseEquipTips)
                {
                    ClosePopEquipUI ();
                    return;
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool isCloseEquipTips = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch myTouch = Input.GetTouch(i);
                    // A touch that is moving, held still or ending keeps the tip open for this
                    // frame, so only touches in other phases, such as a fresh press, can close it.
                    if (myTouch.phase == TouchPhase.Moved 
                        || myTouch.phase == TouchPhase.Ended 
                        || myTouch.phase == TouchPhase.Stationary)
                    {
                        isCloseEquipTips = false;
                        break;
                    }

                    Ray ray = UICamera.mainCamera.ScreenPointToRay(myTouch.position);

                    foreach (RaycastHit hit in Physics.RaycastAll(ray))
                    {
                        if (hit.collider.gameObject == m_BgIcon)
                        {
                            isCloseEquipTips = false;
                            break;
                        }
                        else if (m_ButtonGo != null && hit.collider.gameObject == m_ButtonGo)
                        {
                            isCloseEquipTips = false;
                            break;
                        }
                    }
                    // One touch that hits the tip is enough to stop checking; the tip closes only
                    // when every touch tested misses.
                    if (isCloseEquipTips == false)
                    {
                        break;
                    }
                }
                if (isCloseEquipTips)
                {
                    ClosePopEquipUI ();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// 关闭tip界面
    /// </summary>
    public void ClosePopEquipUI()
    {
		// Clears the selection on the shared controller before the reference is dropped, so a
		// later call does not deselect it again.
		if(m_ItemCtrl != null)
        {
			m_ItemCtrl.SetSelect (false);
		}
        
        m_ItemCtrl = null;

		// Closes the UI registered under this numeric id.
		UIManager.CloseUI(368, true, false, null);
    }

}
