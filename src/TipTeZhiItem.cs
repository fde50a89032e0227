/*
 * Shows a tip for one trait item. Awake binds the widgets. Init looks up the trait's
 * Tab_XingHunItemBase row by id, fills the name and icon, the decompose value, the no-path text
 * and the button column, then places the tip beside the given point. The item behind the buttons
 * and the item control both come from the player data pool, not from the id passed in.
 * CheckToClose closes the tip when a click or fresh touch misses both the background and that
 * control, and ClosePopEquipUI deselects the control as it closes.
 */
using UnityEngine;
using Garrevex;


/// <summary>
/// 特质查看界面
/// </summary>
public class TipTeZhiItem : ComponentBase
{
    //----------------------------固定变量-----------------------------
    public GameObject m_BgIcon;//背景
    /// <summary>
    /// Trait item tooltip: name, breakdown value, a where-to-obtain line and the worn trait's
    /// take-off button. Fields are read from the AttributeList in Awake.
    /// </summary>
    public UISprite m_QuailtyBg;
    public TeZhiItemCtrl m_EquipCtrl;
    public UILabel m_TeZhiName;
    public TeZhiFenJieTip m_FenJieATip;
    public UIWidget m_AnchorWidget;//缩放动效的Widget
    public GameObject m_GetPathObj;//获取途径Object
    public UILabel m_NoPathLabel;
    //----------------------------变量-----------------------------
    private GameObject m_ButtonGo;
    /// <summary>
    /// Taken from the player data pool in Init and handed to the button column.
    /// </summary>
    private WELTATROTeZhiItem m_EquipItem;
    Tab_XingHunItemBase m_Data;

    /// <summary>
    /// ClosePopEquipUI deselects this control, and its GameObject counts as inside the tip in the
    /// click test.
    /// </summary>
    private TeZhiItemCtrl m_ItemCtrl;
    private GameObject m_ButtonObj;//操作按钮栏

    //----------------------------固定-----------------------------
    /// <summary>
    /// AttributeList: objects 0 background, 1 quality frame, 2 icon (a TeZhiItemCtrl), 3 name,
    /// 4 decompose block, 5 scale anchor, 6 get-path row, 7 no-path label, 8 button column.
    /// </summary>
    public override void Awake()
    {
        // Awake precedes Init, so every widget field is set by the time Init fills them.
        AttributeList attrs = GetAttrList();
        m_BgIcon = attrs.m_lstGameObj[0];
        m_QuailtyBg = attrs.m_lstGameObj[1].GetComponent<UISprite>();
        m_EquipCtrl = CheckAndAddComp<TeZhiItemCtrl>(attrs.m_lstGameObj[2]);
        m_TeZhiName = attrs.m_lstGameObj[3].GetComponent<UILabel>();
        m_FenJieATip = CheckAndAddComp<TeZhiFenJieTip>(attrs.m_lstGameObj[4]);
        m_AnchorWidget = attrs.m_lstGameObj[5].GetComponent<UIWidget>();
        m_GetPathObj = attrs.m_lstGameObj[6];
        m_NoPathLabel = attrs.m_lstGameObj[7].GetComponent<UILabel>();
        m_ButtonObj = attrs.m_lstGameObj[8];
    }

    //缩放动效
    private void ScaleEffect(bool bIsRight)
    {
        // Same pop-in as the star soul tip: the pivot and half-width child offsets depend on the
        // side, and a width of 301 gives 150 or -150 after integer halving. An existing TweenScale
        // is reused rather than doubled.
        if (m_AnchorWidget != null)
        {
            Transform _scaleChild = m_AnchorWidget.transform;
            //根据左右有一个不同的锚点
            if (bIsRight == true)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (int i = 0; i < _scaleChild.childCount; i++)
                {
                    _scaleChild.GetChild(i).localPosition = new Vector3((float)(m_AnchorWidget.width / 2), 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (int i = 0; i < _scaleChild.childCount; i++)
                {
                    _scaleChild.GetChild(i).localPosition = new Vector3((float)(-m_AnchorWidget.width / 2), 0, 0);
                }
            }
            TweenScale TweenScaleCom = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (TweenScaleCom == null) TweenScaleCom = m_AnchorWidget.gameObject.AddComponent<TweenScale>();

            TweenScaleCom.from = Vector3.zero;
            TweenScaleCom.to = new Vector3(1, 1, 1);
            TweenScaleCom.style = UITweener.Style.Once;
            TweenScaleCom.duration = 0.25f;
            TweenScaleCom.delay = 0f;
            TweenScaleCom.ignoreTimeScale = true;
            TweenScaleCom.animationCurve = new AnimationCurve(new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }

    /// <summary>
    /// 初始化装备信息
    /// </summary>
    /// <param name="nItemId">特质ID</param>
    /// <param name="pos">位置</param>
    /// <param name="bIsRight">右边界面开了？</param>
    public void Init(int nItemId, Vector3 pos, bool bIsRight)
    {
        // The scale effect and pool lookups run before the row check. An unknown id therefore
        // still pops the tip in, but leaves its content and position untouched.
        ScaleEffect(bIsRight);
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.TeZhiItemCtrl;
        m_EquipItem = GameManager.gameManager.PlayerDataPool.TeZhiItem;
        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        m_Data = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(nItemId);
        if (m_Data == null) return;
        // Each fill step reads m_Data, and UpdateSize runs last so placement uses the final
        // background.
        InitBaseInfo();
        InitFenJie();
        InitGetPath();
        ShowBtn();
        UpdateSize(pos, bIsRight);
    }

    /// <summary>The worn trait's button column (TipsBtnItem.TeZhiUnEquipBtnOnClick takes it off).</summary>
    private void ShowBtn()
    {
        CheckAndAddComp<TipsBtnListUILogic>(m_ButtonObj).InitTeZhiBtn(m_EquipItem, true);
    }
    /// <summary>
    /// Uses the background's current height rather than computing one; the shift and clamp match
    /// the star soul tip. With manualHeight 720 and a background 400 high, a pos.y of -100 gives
    /// 260, which is below 400, so pos.y becomes 40.
    /// </summary>
    private void UpdateSize(Vector3 pos, bool bIsRight)
    {
        //复制窗口贴背景图
        float _width = m_BgIcon.GetComponent<UISprite>().width;
        float _height2 = m_BgIcon.GetComponent<UISprite>().height;
        if (bIsRight == true)
        {
            pos.x += (_width / 2.0f);
        }
        else
        {
            pos.x -= (_width / 2.0f);
        }
        //UI位置修复
        UIRoot _uiRoot = UIRoot.list[0];
        if (null == _uiRoot)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        float _halfHeight = _uiRoot.manualHeight / 2;
        if ((pos.y + _halfHeight) < _height2)
        {
            pos.y = _height2 - _halfHeight;
        }

        this.transform.localPosition = pos;
    }

    public void InitBaseInfo()
    {
        m_TeZhiName.text = m_Data.Name;

        // The icon is driven by the row's Id, not by the pool's item.
        m_EquipCtrl.ChangeItem(m_Data.Id);
    }
    //可否分解
    public void InitFenJie()
    {
        if (m_FenJieATip != null)
        {
            // The row's Exp is what the decompose block shows.
            m_FenJieATip.InitFenJie(m_Data.Exp);
        }
    }
    public void InitGetPath()
    {
        // A found row fills the label with its NoPathID dictionary string. A missing row only
        // logs, leaving the label's earlier text in place.
        Tab_GetPathInfo _info = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(m_Data.GetPathId);
        if (null != _info)
        {
            m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(_info.NoPathID);
        }
        else
        {
            LogModule.ErrorLog("Tab_GetPathInfo表 ID 為 " + m_Data.GetPathId.ToString() + " 的數據不存在！");
        }
    }
    /// <summary>
    /// Closes on a mouse press, or on a fresh touch whose ray crosses neither the background nor
    /// the pool's item control.
    /// </summary>
    public void CheckToClose()
    {
        //Input 使用为双方平台统一操作方式
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool _isOverCollider = true;
                Vector3 _screenPos = Input.mousePosition;
                Ray _ray = UICamera.mainCamera.ScreenPointToRay(_screenPos);
                foreach (RaycastHit _hitInfo in Physics.RaycastAll(_ray))
                {
                    if (_hitInfo.collider.gameObject == m_BgIcon)
                    {
                        _isOverCollider = false;
                        break;
                    }
                    if (m_ButtonGo != null)
                    {
                        if (_hitInfo.collider.gameObject == m_ButtonGo)
                        {
                            _isOverCollider = false;
                            break;
                        }
                    }
                }
                if (_isOverCollider)
                {
                    ClosePopEquipUI();
                }
            }
        }
        else
        {
            //防止多手指 误操作
            int _touchCount = Input.touchCount;
            if (_touchCount > 0)
            {
                bool _isOverCollider = true;
                for (int i = 0; i < _touchCount; i++)
                {
                    Touch _t = Input.GetTouch(i);
                    // Any touch already moving, stationary or ending keeps the tip open for this
                    // frame, so only a Began or Canceled touch that misses can close it.
                    if (_t.phase == TouchPhase.Moved || _t.phase == TouchPhase.Ended || _t.phase == TouchPhase.Stationary)
                    {
                        _isOverCollider = false;
                        break;
                    }
                    Ray _ray = UICamera.mainCamera.ScreenPointToRay(_t.position);
                    foreach (RaycastHit _hitInfo in Physics.RaycastAll(_ray))
                    {
                        if (_hitInfo.collider.gameObject == m_BgIcon)
                        {
                            _isOverCollider = false;
                            break;
                        }
                        if (m_ButtonGo != null)
                        {
                            if (_hitInfo.collider.gameObject == m_ButtonGo)
                            {
                                _isOverCollider = false;
                                break;
                            }
                        }
                    }
                    if (_isOverCollider == false) break;
                }
                if (_isOverCollider)
                {
                    ClosePopEquipUI();
                }
            }
        }
    }


    /// <summary>
    /// Deselects the pool's control and clears the reference before closing, so a repeated call
    /// skips SetSelect.
    /// </summary>
    public void ClosePopEquipUI()
    {
        if (null != m_ItemCtrl)
        {
            m_ItemCtrl.SetSelect(false);
        }
        m_ItemCtrl = null;
        UIManager.CloseUI(UIInfo.TipTeZhiItem);
    }
}
