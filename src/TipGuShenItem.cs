/*
 * Shows a popup tip for one GuShen item next to where it was opened. Init takes the item from the
 * player data pool, not from its arguments: the unit and the selected GuShenItemCtrl. From these
 * it resolves the Tab_OldGodItemBase row, fills the name, description and quality background, and
 * optionally builds the get-path list and the action button. UpdateSize runs last, measuring the
 * filled content to size the background and keep it on screen. A per-frame timer created in Awake
 * drives Update, which closes the tip when a press starts outside the background and outside the
 * selected item's object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class TipGuShenItem : ComponentBase
{
    /// <summary>
    /// Template cloned once for each get-path entry under _PathGrid.
    /// </summary>
    GameObject _GetPathItemObj;
    GameObject _PopGetPathObj;
    GameObject m_GetPathBg;
    UIScrollView _PathScrollView;
    UIScrollView m_ItemScrollView;
    UIGrid _PathGrid;
    BoxCollider m_CenterBox;
    UIWidget m_AnchorWidget;
    GuShenItemCtrl m_GuShenCtrl;
    UILabel m_ItemName;
    UILabel m_ItemDesc;
    UILabel m_NoPathLabel;
    private UISprite m_BgIcon;
    private UISprite m_QualityBg;
    private GameObject m_ButtonObj;

    /// <summary>
    /// True by default from InitAttr and replaced by each Init call. UpdateSize reads it to decide
    /// whether to reserve height for the path section.
    /// </summary>
    bool m_bIsShowGetPath;

    private GuShenItemCtrl m_SelectItemCtrl;            
    private WELTATROOldGodItemUnit m_SelectItemUnit;         
    private Tab_OldGodItemBase m_ItemBase;              
    /// <summary>
    /// Game object of the selected item control. Presses that hit it do not close the tip.
    /// </summary>
    private GameObject m_ButtonGo;                      
    private bool m_IsShowButton;                        

    GuShenItemButtonLogic m_ButtonControl;   


    void InitAttr()
    {
        m_bIsShowGetPath = true;
    }

    /// <summary>
    /// The indexes must match the prefab's AttributeList. Index 11 supplies both the button object
    /// and its GuShenItemButtonLogic, and indexes 9 and 10 are not read here.
    /// </summary>
    void InitInspector()
    {
        AttributeList arrList = this.GetAttrList();
        List<GameObject> vGoList = arrList.m_lstGameObj;
        List<UISprite> vSpriteList = arrList.m_lstSprite;
        List<UILabel> vLabelList = arrList.m_lstLabel;
        List<UIButton> vButtonList = arrList.m_lstUIButton;

        _GetPathItemObj = vGoList[0];
        _PopGetPathObj = vGoList[1];
        m_GetPathBg = vGoList[2];
        _PathScrollView = vGoList[3].GetComponent<UIScrollView>();
        m_ItemScrollView = vGoList[4].GetComponent<UIScrollView>();
        _PathGrid = vGoList[5].GetComponent<UIGrid>();
        m_CenterBox = vGoList[6].GetComponent<BoxCollider>();
        m_AnchorWidget = vGoList[7].GetComponent<UIWidget>();
        m_GuShenCtrl = this.CheckAndAddComp<GuShenItemCtrl>(vGoList[8]);
        m_ButtonObj = vGoList[11];
        m_ButtonControl = this.CheckAndAddComp<GuShenItemButtonLogic>(vGoList[11]);

        m_ItemName = vLabelList[0];
        m_ItemDesc = vLabelList[1];
        m_NoPathLabel = vLabelList[2];
        m_BgIcon = vSpriteList[0];
        m_QualityBg = vSpriteList[1];
    }

    /// <summary>
    /// Anchors the tip on the side it opens toward. With bIsRight the pivot is top-left and every
    /// child moves half the widget width to the right; otherwise the pivot is top-right and the
    /// children move left. For example, a width of 400 places the children at x = 200 or x = -200.
    /// The tween is reused if present and replays a 0.25 s scale from zero to one that ignores time
    /// scale.
    /// </summary>
    void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (int i = 0; i < m_AnchorWidget.transform.childCount; ++i)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2f, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (int i = 0; i < m_AnchorWidget.transform.childCount; ++i)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2f, 0, 0);
                }
            }

            TweenScale tweenScale = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (tweenScale == null)
            {
                tweenScale = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }
            tweenScale.from = Vector3.zero;
            tweenScale.to = new Vector3(1, 1, 1);
            tweenScale.style = UITweener.Style.Once;
            tweenScale.duration = 0.25f;
            tweenScale.delay = 0;
            tweenScale.ignoreTimeScale = true;
            tweenScale.animationCurve = new AnimationCurve(new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }

    public override void Awake()
    {
        //  别动这个函数
        InitAttr();

        //  绑定UI组件
        this.InitInspector();

        //  需要使用Update()方法则使用下面的开关方法启用
        this.CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Checks every frame whether a press outside the tip should close it.
    /// </summary>
    public override void Update()
    {
        CheckToClose();
    }

    //传入位置及是否为ItemTips窗口在角色左侧,为自适应preView长度，宽度做准备
    public void Init(Vector3 pos, bool bIsRight, bool bIsShowGetPath, bool bIsShowButton = true)
    {
        //开启缩放特效
        ScaleEffect(bIsRight);

        // Callers must set TipOldGodItem and GuShenItemCtrl in the player data pool before
        // calling, because the item is read from there.
        m_bIsShowGetPath = bIsShowGetPath;

        m_SelectItemUnit = GameManager.gameManager.PlayerDataPool.TipOldGodItem;
        m_SelectItemCtrl = GameManager.gameManager.PlayerDataPool.GuShenItemCtrl;

        if (m_SelectItemCtrl != null)
        {
            m_ButtonGo = m_SelectItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        // With no unit, the base row comes from the selected control. Otherwise it is looked up by
        // the unit's Id.
        if (m_SelectItemUnit == null)           
        {
            m_ItemBase = m_SelectItemCtrl.ItemBase;
        }
        else
        {
            m_ItemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(m_SelectItemUnit.Id);
        }

        // With no row, Init returns before the text, path list, button or size are touched.
        if (m_ItemBase == null)                 
        {
            return;
        }
          
        if (m_QualityBg != null)
        {
            m_QualityBg.spriteName = GetQualityBg(m_ItemBase.Quality);
        }

        m_GuShenCtrl.ChangeItem(m_SelectItemUnit);

        m_ItemName.text = "[" + Utils.GetItemNameColor(m_ItemBase.Quality) + "]" + m_ItemBase.Name;
        // Swaps one colour tag for another, then turns both "#r" and a literal backslash-n into
        // real line breaks.
        m_ItemDesc.text = m_ItemBase.ItemDesc.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");

        // The path popup is switched on first, so InitGetPathList fills an active object. It is
        // switched off only when the path section is not wanted.
        _PopGetPathObj.SetActive(true);
        if (bIsShowGetPath)
        {
            InitGetPathList();
        }
        else
        {            
            _PopGetPathObj.SetActive(false);
        }

        if (bIsShowButton)
        {
            ShowBtn();
        }
        else
        {           
            m_ButtonObj.SetActive(false);
        }
        
        // Must run last, because it measures the scroll content and reads the active states of the
        // no-path label and the button set above.
        UpdateSize(pos, bIsRight);
    }

    //品质色==tips上方
    public static string GetQualityBg(int nQuality)
    {
        // Any quality of 2 or lower always uses "tips_qualityNew_2". For example, quality 1 gives
        // that sprite, whatever TipsManager returns.
        string sQualityBg = Singleton<TipsManager>.Instance.GetQualityBg(nQuality);
        if (nQuality <= 2)
        {
            sQualityBg = "tips_qualityNew_2";
        }
        return sQualityBg;
    }

    private void InitGetPathList()
    {
        // If there is no path info row, nothing in the path section changes. A NoPathID of -1
        // shows the path list; any other value hides the list background and shows that dictionary
        // string instead.
        var getpathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(m_ItemBase.GetPathID);
        if (getpathInfo == null)
        {            
            return;
        }

        //无物品产出提示
        if (getpathInfo.NoPathID == -1)
        {
            m_NoPathLabel.gameObject.SetActive(false);
            m_GetPathBg.SetActive(true);
            //添加new获取物品途径列表
            List<Int32> PathIdList = GetPathIdList(getpathInfo.GetPathInfoIDList);
            if (PathIdList.Count > 0)
            {
                // Old rows are destroyed only when at least one id remains, so an empty list keeps
                // the previous rows. If a Tab_GetPathBase row is missing, the method returns at
                // once, skipping Reposition and ResetPosition for the rows already added.
                ComponentTools.DestroyChildrenComponents(_PathGrid.transform, this);
                for (int i = 0; i < PathIdList.Count; ++i)
                {
                    Tab_GetPathBase getpathBaseInfo = DataInstance<Tab_GetPathBase>.Instance.GetDataById(PathIdList[i]);
                    if (getpathBaseInfo == null)
                    {                        
                        return;
                    }
                    var getpathItem = NGUITools.AddChild(_PathGrid.gameObject, _GetPathItemObj);
                    this.CheckAndAddComp<GetPathItem>(getpathItem).InitItem(getpathBaseInfo, -1, i, false, false, false, "");
                }
                _PathGrid.Reposition();
                _PathScrollView.ResetPosition();
            }
        }
        else
        {
            m_NoPathLabel.gameObject.SetActive(true);
            m_GetPathBg.SetActive(false);
            m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(getpathInfo.NoPathID);
        }
    }

    /// <summary>
    /// Drops every -1 placeholder and keeps the order of the rest. For example, [5, -1, 8] becomes
    /// [5, 8].
    /// </summary>
    private List<Int32> GetPathIdList(List<int> vDataList)
    {
        List<Int32> vTargetList = new List<Int32>();
        
        for (int i = 0; i < vDataList.Count; ++i)
        {
            if (vDataList[i] != -1)
            {
                vTargetList.Add(vDataList[i]);
            }
        }
                
        return vTargetList;
    }
    
    /// <summary>
    /// Without a selected control the method returns before activating the button object or
    /// initialising its logic.
    /// </summary>
    private void ShowBtn()
    {            
        if (m_SelectItemCtrl == null)
        {            
            m_IsShowButton = false;
            return;
        }
        m_ButtonObj.SetActive(true);
        m_ButtonControl.InitGuShenItemBtn(m_SelectItemUnit);
    }

    /// <summary>
    /// The height starts at 172 for the header. For example, scroll content 100 tall gives an
    /// offset of 150, a box centred at y 75 and a height of 272. The path list then puts the popup
    /// at y -319 and raises the height to 564. The button adds 16, sits at y -565, and adds 52 for
    /// a total of 632.
    /// </summary>
    public void UpdateSize(Vector3 pos, bool bIsRight)
    {
        int width = m_BgIcon.width;
        int height = 172;

        // Content taller than 241 is capped at a 250-high viewport with dragging enabled. Shorter
        // content sets the box to its own size, shifts it by half the unused space (integer
        // division) and disables dragging when it fits.
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(this.m_ItemScrollView.transform, m_ItemScrollView.transform);
        if (bounds.size.y > 241)
        {
            m_CenterBox.center = Vector3.zero;
            m_CenterBox.size = new Vector3(bounds.size.x, 250, bounds.size.z);
            m_ItemScrollView.disableDragIfFits = false;
            height += 250;
        }
        else
        {
            int Offset = 250 - (int)bounds.size.y;
            m_CenterBox.center = new Vector3(0, Offset / 2, 0);
            m_CenterBox.size = bounds.size;
            m_ItemScrollView.disableDragIfFits = true;
            height += (int)bounds.size.y;
        }

        // Reserves 126 when only the no-path label shows and 292 for the full list.
        if (m_bIsShowGetPath)
        {            
            _PopGetPathObj.transform.localPosition = new Vector3(0, -height - 47, 0);        
            if (m_NoPathLabel.gameObject.activeSelf)
            {
                height += 126;         
            }
            else
            {
                height += 292;
            }
        }

        if (m_ButtonObj.activeSelf)
        {
            height += 16;
            m_ButtonObj.transform.localPosition = new Vector3(0, -height + 15, 0);
            height += 52;
        }

        // Shifts the tip half the background width toward the side it opens on.
        if (bIsRight)
        {
            pos.x += width / 2;
        }
        else
        {
            pos.x -= width / 2;
        }

        m_BgIcon.height = height;
        UIRoot rootObj = UIRoot.list[0];
        if (rootObj == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        // The background hangs down from pos.y, so pos.y is raised until the bottom edge reaches
        // the bottom of the root. For example, with manualHeight 720 and height 632, a pos.y of 0
        // fails 0 + 360 < 632 and becomes 272. The horizontal clamp applies only to tips that open
        // to the right.
        float halfRootHeight = rootObj.manualHeight / 2;

        if (pos.y + halfRootHeight < m_BgIcon.height)
        {
            pos.y = m_BgIcon.height - halfRootHeight;
        }
        
        float x = rootObj.manualWidth / 2;
        if (bIsRight && pos.x + width / 2 > x)
        {
            pos.x = x - width / 2;
        }

        this.gameObject.transform.localPosition = pos;
    }

    //点任意地方关闭
    //begin

    public void CheckToClose()
    {
        // Editor and standalone builds use a left-button press. Every other platform uses touches.
        if (EnvUtils.IsUnity_Editor()|| EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bClose = true;

                Vector3 vec = Input.mousePosition;
                // Every collider under the pointer is tested. A hit on the background or on the
                // selected item's object keeps the tip open.
                RaycastHit[] vHit = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(vec));
                int nHitCout = vHit.Length;
                for (int i = 0; i < nHitCout; ++i)
                {
                    RaycastHit tempHit = vHit[i];
                    if (tempHit.collider.gameObject == m_BgIcon.gameObject)
                    {
                        bClose = false;
                        break;
                    }
                    else if (m_ButtonGo != null)
                    {
                        if (tempHit.collider.gameObject == m_ButtonGo)
                        {                            
                            bClose = false;
                            break;
                        }
                    }
                }

                if (bClose)
                {
                    ClosePopItemUI();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                //执行关闭
                bool bExecuteClose = true;

                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    // The first touch decides the outcome. If it is moving, stationary or ended,
                    // nothing closes. Otherwise a miss closes the tip at once, and a hit leaves
                    // the flag false for every later touch.
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        bExecuteClose = false;
                        break;
                    }

                    RaycastHit[] vHit = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
                    int nHitCout = vHit.Length;
                    for (int j = 0; j < nHitCout; ++j)
                    {
                        RaycastHit tempHit = vHit[j];
                        if (tempHit.collider.gameObject == m_BgIcon.gameObject)
                        {
                            bExecuteClose = false;
                            break;
                        }
                        else if (m_ButtonGo != null)
                        {
                            if (tempHit.collider.gameObject == m_ButtonGo)
                            {
                                bExecuteClose = false;
                                break;
                            }
                        }
                    }

                    if (bExecuteClose)
                    {
                        break;
                    }
                }

                if (bExecuteClose)
                {
                    ClosePopItemUI();
                }
            }
        }
    }

    //end

    private void ClosePopItemUI()
    {
        // The item control is deselected only while UI 291 is not open. The reference is cleared
        // before UI 658 is closed.
        if (m_SelectItemCtrl != null)
        {
            if (UIManager.GetUIByUIInfo(291) == null)
            {
                m_SelectItemCtrl.SetSelect(false);
            }
        }

        m_SelectItemCtrl = null;
        UIManager.CloseUI(658);
    }

}
