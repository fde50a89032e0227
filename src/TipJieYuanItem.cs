/*
 * Shows a small tip for a JieYuan item chosen by table ID. Awake binds the widgets from the
 * attribute list and starts frame updates. Init sets the pivot and scale-in tween for the
 * requested side, then fills the icon, name, description and decompose attributes. It shows the
 * action button only for the player's own non-auction tips, and finally sizes the background and
 * moves the panel so it is not cut off at the bottom of the screen. Each frame, CheckToClose
 * closes the UI when a press lands off the background and off the selected item object.
 * FenJieBtnOnClick asks the server to decompose the item unit held in the player data pool.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 结缘物品的基础提示信息
/// </summary>
public class TipJieYuanItem : ComponentBase
{
    #region AttributeList Component
    /// <summary>
    /// Scaled by the tween. Its pivot is set to the side the tip opens towards.
    /// </summary>
    UIWidget m_AnchorWidget;            // 跟随的锚点
    Transform m_AnchorWidgetTr;         // 自己的Transform
    UISprite m_BgIcon;                  // 背景底框
    UISprite m_QualityBg;               // 品质底框
    JieYuanItemCtrl m_JieYuanCtrl;       // 装备物品
    UILabel m_ItemName;                 // 物品名称
    JieYuanFenJieTip m_FenJieTip;       // 分解属性
    UILabel m_DescLabel;                // 描述
    /// <summary>
    /// Moved down by the extra description height when the button is shown.
    /// </summary>
    GameObject m_ButtonObj;            // 按钮
    #endregion

    Tab_JieYuanBase m_Data;
    /// <summary>
    /// Taken from the player data pool, not from Init's ID. ShowBtn and FenJieBtnOnClick both need
    /// it.
    /// </summary>
    WELTATROJieYuanItemUnit m_JieYuanItem;         // 结缘物品
    JieYuanItemCtrl m_ItemCtrl;       // 选择中节点
    /// <summary>
    /// UpdateSize reads this flag to pick the base height.
    /// </summary>
    bool m_IsShowButton;                // 是否显示按钮
    GameObject m_ButtonGo;         // 弹出面板上的按钮
    #region Initialize Function
    /// <summary>
    /// 初始化属性
    /// </summary>
    private void SetAttributes()
    {
        // The indices must match the order of objects in the prefab's attribute list.
        AttributeList attrs = GetAttrList();

        m_AnchorWidget = attrs.m_lstGameObj[0].GetComponent<UIWidget>();
        m_AnchorWidgetTr = m_AnchorWidget.transform;
        m_BgIcon = attrs.m_lstGameObj[1].GetComponent<UISprite>();
        m_QualityBg = attrs.m_lstGameObj[2].GetComponent<UISprite>();
        m_JieYuanCtrl = CheckAndAddComp<JieYuanItemCtrl>(attrs.m_lstGameObj[3]);
        m_ItemName = attrs.m_lstGameObj[4].GetComponent<UILabel>();
        m_FenJieTip = CheckAndAddComp<JieYuanFenJieTip>(attrs.m_lstGameObj[5]);
        m_DescLabel = attrs.m_lstGameObj[6].GetComponent<UILabel>();
        m_ButtonObj = attrs.m_lstGameObj[7];

    }

    /// <summary>
    /// 缩放effect
    /// </summary>
    void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            // On the right side the pivot is top-left and every child is moved right by half the
            // width, so the tip grows from its left edge. For example, a width of 300 puts the
            // children at x = 150, and the left side mirrors this with -150.
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0);
                }
            }

            // An existing TweenScale is reused, or one is added when none exists.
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
            tweenScale.animationCurve = new AnimationCurve(new Keyframe(0f, 0.0017089844f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.320960f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }

    /// <summary>
    /// 初始化时就初始化属性
    /// </summary>
    public override void Awake()
    {
        // The widgets are bound in Awake, so they exist before any Init call.
        this.SetAttributes();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// 每帧检测是否需要关闭物品弹窗
    /// </summary>
    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// 初始化装备信息
    /// </summary>
    /// <param name="nItemd">装备ID</param>
    /// <param name="pos">定位中心</param>
    /// <param name="bIsRight">锚点在右边还是左边</param>
    /// <param name="bIsShowBtn">是否显示操作栏</param>
    public void Init(int nItemd, Vector3 pos, bool bIsRight, bool bIsShowBtn)
    {
        // Runs before the data lookup, so the pivot and tween are set even when the ID has no row.
        ScaleEffect(bIsRight);
        m_IsShowButton = bIsShowBtn;
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.JieYuanItemCtrl;
        m_JieYuanItem = GameManager.gameManager.PlayerDataPool.TipJieYuanItem;

        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        m_Data = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nItemd);
        if (m_Data == null) { return; }

        m_JieYuanCtrl.ChangeItem(m_Data.ID, true, true);
        m_ItemName.text = m_Data.Name;
        m_DescLabel.text = m_Data.Describe;

        m_FenJieTip.InitFenJie(m_Data);

        // The button is allowed only when neither an other-player tip nor an auction tip is open.
        // Otherwise the flag is cleared so UpdateSize uses the shorter height.
        if (GameManager.gameManager.OtherPlayerData.IsOtherTips == false && GameManager.gameManager.PlayerDataPool.IsAuctionTip == false)
        {
            if (bIsShowBtn)
            {
                // ShowBtn may still clear the flag when there is no selection or no item unit.
                ShowBtn();
            }
        }
        else
        {
            m_IsShowButton = false;
        }

        UpdateSize(pos, bIsRight);
    }

    /// <summary>
    /// 更新装备信息下部分的Item并决定Panel的高度
    /// </summary>
    private void UpdateSize(Vector3 pos, bool bIsRight)
    {
        int nHeight = 0;
        if (m_IsShowButton)
        {
            // Base heights are 405 with the button and 323 without it.
            nHeight = 405;
        }
        else
        {
            nHeight = 323;
        }

        // Each description line is 23 pixels, and every line after the first adds height. For
        // example, a label height of 70 gives 3 lines, which adds 46 for a total of 451 with the
        // button.
        int nLine = m_DescLabel.height / 23;
        int nAddHeight = 0;
        if (nLine > 1)
        {
            nAddHeight = (nLine - 1) * 23;
        }

        if (m_IsShowButton)
        {
            m_ButtonObj.transform.localPosition -= new Vector3(0, nAddHeight, 0);
        }

        nHeight += nAddHeight;
        m_BgIcon.GetComponent<UISprite>().height = nHeight;

        float fWidth = m_BgIcon.GetComponent<UISprite>().width;
        float fHeight = nHeight;
        // The position is moved half the background width towards the chosen side.
        if (bIsRight)
        {
            pos.x += fWidth / 2;
        }
        else
        {
            pos.x -= fWidth / 2;
        }

        UIRoot uiRoot = UIRoot.list[0];
        if (uiRoot == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        // Half the root's manual height is the distance from the centre to the bottom edge. If
        // that leaves less room than the tip's height, pos.y is raised. For example, with 720 and
        // a height of 405, pos.y = -100 gives 260, which is less than 405, so pos.y becomes 45.
        float fPosY = uiRoot.manualHeight / 2;
        if ((pos.y + fPosY) < fHeight)
        {
            pos.y = fHeight - fPosY;
        }
        transform.localPosition = pos;
    }
    #endregion
    #region 界面按钮相关
    /// <summary>
    /// 显示操作按钮
    /// </summary>
    private void ShowBtn()
    {
        // When there is no selection or no item unit, the flag is cleared and the button's active
        // state is left as it was.
        if (m_ItemCtrl == null || m_JieYuanItem == null)
        {
            m_IsShowButton = false;
            return;
        }

        m_ButtonObj.SetActive(m_IsShowButton);
    }


    /// <summary>
    /// 分解按钮点击事件
    /// </summary>
    public void FenJieBtnOnClick()
    {
        if (m_JieYuanItem != null)
        {
            // The request carries a list holding just this unit's Guid.
            List<long> jieYuanGuidList = new List<long>();
            jieYuanGuidList.Add(m_JieYuanItem.Guid);
            CG_DecomposeJieYuan_Ask ask = new CG_DecomposeJieYuan_Ask();
            ask.List.AddRange(jieYuanGuidList);
            NetworkSystem.Instance.SendMessage(ask);
        }
    }
    #endregion
    #region ButtonEnvent
    /// <summary>
    /// 每帧检测是否需要关闭物品弹窗
    /// </summary>
    public void CheckToClose()
    {
        // Same close rule as TipJieYuanEquip.CheckToClose, but the hit test compares against the
        // background sprite's object.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bIsClose = true;
                Vector3 mousePos;

                mousePos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(mousePos);
                RaycastHit[] hits = Physics.RaycastAll(ray);

                foreach (var item in hits)
                {
                    if (item.collider.gameObject == m_BgIcon.gameObject)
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
                    ClosePopItemUI();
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

                        // Any hit on the background or the selected object keeps the tip.
                        foreach (var item in hits)
                        {
                            if (item.collider.gameObject == m_BgIcon.gameObject)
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
                        if (bIsClose == false)
                        {
                            break;
                        }
                    }
                }

                if (bIsClose)
                {
                    ClosePopItemUI();
                }
            }
        }
    }

    /// <summary>
    /// Deselects and forgets the item control, then closes the TipJieYuanItem UI through UIManager.
    /// </summary>
    public void ClosePopItemUI()
    {
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.SetSelect(false);
        }
        m_ItemCtrl = null;

        UIManager.CloseUI(UIInfo.TipJieYuanItem);
    }
    #endregion
}
