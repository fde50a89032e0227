/*
 * Pops up a detail tip for a divine-beast equipment piece next to the element that was clicked.
 * Awake binds the widgets and creates a per-frame update timer. Init then reads the selected item
 * or item control from the player data pool, fills the name, description and get-path list, and
 * runs UpdateSize to set the background height and keep the panel on screen. While open, Update
 * calls CheckToClose each frame, and ClosePopItemUI deselects the source control and closes the
 * tip.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class TipShenShouItem : ComponentBase
{
    #region 参数声明
    ShenShouItemCtrl m_ShenShouCtrl;
    UILabel m_ItemName;
    UILabel m_ItemDesc;
    private GameObject _PopGetPathObj;
    private UIScrollView _PathScrollView;
    private UIGrid _PathGrid;
    private GameObject _GetPathItemObj;
    private UILabel m_NoPathLabel;
    private GameObject m_GetPathBg;

    #region 大小动态计算

    /// <summary>
    /// These fields drive the pop-in animation and the height calculation in UpdateSize.
    /// </summary>
    private UIWidget m_AnchorWidget;
    private Transform m_AnchorWidgetTr;
    private UISprite m_BgIcon;
    private UISprite m_QualityBg;
    private UIScrollView m_ItemScrollView;
    private BoxCollider m_CenterBox;

    #endregion

    /// <summary>
    /// Stored by Init so UpdateSize knows whether to reserve space for the get-path section.
    /// </summary>
    private bool m_bIsShowGetPath = true;
    private int m_nUnitId = -1;

    private GameObject itemRoot01;
    private ShenShouItemCtrl m_ItemCtrl;
    private WELTATROShenShouItem m_SelectItem;
    /// <summary>
    /// GameObject of the control that opened the tip; a click on it does not count as an outside
    /// click in CheckToClose.
    /// </summary>
    private GameObject m_ButtonGo;
    private Tab_ShenShouEquipBase m_ShenShouEquipData;
    #endregion

    #region 初始化操作

    private void SetAttributes()
    {
        AttributeList tAttrList = GetAttrList();
        // Attribute indices 0 to 13 must match the prefab's setup order.
        m_ShenShouCtrl = CheckAndAddComp<ShenShouItemCtrl>(tAttrList.m_lstGameObj[0]);
        m_ItemName = tAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_ItemDesc = tAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        this._PopGetPathObj = tAttrList.m_lstGameObj[3];
        this._PathScrollView = tAttrList.m_lstGameObj[4].GetComponent<UIScrollView>();
        this._PathGrid = tAttrList.m_lstGameObj[5].GetComponent<UIGrid>();
        this._GetPathItemObj = tAttrList.m_lstGameObj[6];
        m_NoPathLabel = tAttrList.m_lstGameObj[7].GetComponent<UILabel>();
        m_GetPathBg = tAttrList.m_lstGameObj[8];

        m_AnchorWidget = tAttrList.m_lstGameObj[9].GetComponent<UIWidget>();
        m_AnchorWidgetTr = m_AnchorWidget.transform;
        m_BgIcon = tAttrList.m_lstGameObj[10].GetComponent<UISprite>();
        m_QualityBg = tAttrList.m_lstGameObj[11].GetComponent<UISprite>();
        m_ItemScrollView = tAttrList.m_lstGameObj[12].GetComponent<UIScrollView>();
        m_CenterBox = tAttrList.m_lstGameObj[13].GetComponent<BoxCollider>();
    }

    private void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null) //放大动画
        {
            // When the tip opens to the right, its left edge is pinned and every child is moved
            // right by half the widget width. The scale tween then grows out from the side next to
            // the clicked element. The left case mirrors this.
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.Left;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.Right;
                for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
                {
                    m_AnchorWidgetTr.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
            }

            TweenScale Tween = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (Tween == null)
            {
                Tween = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }

            // Scales from zero to full size in 0.25 seconds along a fixed curve, ignoring time
            // scale so a paused game still animates.
            Tween.from = Vector3.zero;
            Tween.to = new Vector3(1f, 1f, 1f);
            Tween.style = UITweener.Style.Once;
            Tween.duration = 0.25f;
            Tween.delay = 0;
            Tween.ignoreTimeScale = true;
            Tween.animationCurve = new AnimationCurve(new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }

    public override void Awake()
    {
        SetAttributes();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        // Creates a per-frame update timer for this component.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    #endregion

    public override void Update()
    {
        CheckToClose();
    }

    public void Init(Vector3 pos, bool bIsRight, bool bIsShowGetPath)
    {
        ScaleEffect(bIsRight);
        m_bIsShowGetPath = bIsShowGetPath;
        m_SelectItem = GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem;
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl;
        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }
        // With no selected item in the pool, the tip was opened from an equipped control, so
        // m_ItemCtrl must be non-null here.
        if (m_SelectItem == null) // 装备的小圆点
        {
            m_ShenShouEquipData = m_ItemCtrl.EquipData;
        }
        else // 点击神兽面板装备的tip
        {
            m_ShenShouEquipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(m_SelectItem.Id);
        }

        // With no data row, the tip keeps whatever it showed before and its size is not updated.
        if (m_ShenShouEquipData == null)
        {
            return;
        }

        m_ShenShouCtrl.SetItem(m_ShenShouEquipData.ID);
        m_ItemName.text = m_ShenShouEquipData.Name;
        // Replaces a color tag with another and turns both "#r" and literal backslash-n sequences
        // into real line breaks.
        m_ItemDesc.text = m_ShenShouEquipData.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
        // The section is switched on before it is filled, then hidden again when the caller turns
        // get paths off.
        _PopGetPathObj.SetActive(true);
        if (bIsShowGetPath)
        {
            InitGetPathList();
        }
        else
        {
            _PopGetPathObj.SetActive(false);
        }
        // Runs last so the layout uses the final text and path contents.
        UpdateSize(pos, bIsRight);
    }

    private void InitGetPathList()
    {
        Tab_GetPathInfo getPathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(m_ShenShouEquipData.GetPathID);
        if (getPathInfo == null)
            return;

        // A NoPathID of -1 means the row lists real get paths; any other value is a dictionary id
        // for a "no path" message.
        if (getPathInfo.NoPathID == -1)
        {
            m_NoPathLabel.gameObject.SetActive(false);
            m_GetPathBg.SetActive(true);
            List<int> vList = GetPathIdList(getPathInfo.GetPathInfoIDList);

            if (vList.Count > 0)
            {
                // If every id is -1, vList is empty and the grid keeps its old children.
                NGUITools.HideChildren(_PathGrid, itemRoot01);
                for (int i = 0; i < vList.Count; i++)
                {
                    Tab_GetPathBase pathBase = DataInstance<Tab_GetPathBase>.Instance.GetDataById(vList[i]);
                    // A missing path row ends the whole method, so later entries, Reposition and
                    // ResetPosition are skipped.
                    if (pathBase == null)
                        return;
                    GameObject data = NGUITools.GetChild(_PathGrid.gameObject, itemRoot01, _GetPathItemObj);
                    GetPathItem getItem = CheckAndAddComp<GetPathItem>(data);
                    getItem.InitItem(pathBase, -1, i);
                }
                _PathGrid.Reposition();
                _PathScrollView.ResetPosition();
            }
        }
        else
        {
            m_NoPathLabel.gameObject.SetActive(true);
            m_GetPathBg.SetActive(false);
            m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(getPathInfo.NoPathID);
        }
    }

    //除去返回-1的ID
    private List<int> GetPathIdList(List<int> vDataList)
    {
        // Example: [4, -1, 9, -1] returns [4, 9].
        List<int> vList = new List<int>();
        for (int i = 0; i < vDataList.Count; i++)
        {
            if (vDataList[i] != -1)
            {
                vList.Add(vDataList[i]);
            }
        }
        return vList;
    }
    /// <summary>
    /// 灵兽小圆点的TIP，设置内容
    /// 根据Tip框的高度设置位置
    /// </summary>
    public void UpdateSize(Vector3 pos, bool bIsRight)
    {
        // Holds the full sprite width; half of it is applied to pos.x below.
        int nHalfWidth = m_BgIcon.width;
        int nBgHeight = 172;

        #region 计算滑动条尺寸
        // Content taller than 241 gets a fixed 250-high drag box with dragging enabled. Shorter
        // content uses its own height, and the box is shifted up by half the leftover. Example:
        // height 200 gives nOffset 50, center y 25, nBgHeight 372.
        if (m_ItemScrollView.bounds.size.y > 241)
        {
            m_CenterBox.center = Vector3.zero;
            m_CenterBox.size = new Vector3(m_ItemScrollView.bounds.size.x, 250.0f, m_ItemScrollView.bounds.size.z);
            m_ItemScrollView.disableDragIfFits = false;
            nBgHeight += 250;
        }
        else
        {
            int nOffset = 250 - (int)m_ItemScrollView.bounds.size.y;
            m_CenterBox.center = new Vector3(0, nOffset / 2, 0);
            m_CenterBox.size = m_ItemScrollView.bounds.size;
            m_ItemScrollView.disableDragIfFits = true;
            nBgHeight += (int)m_ItemScrollView.bounds.size.y;
        }
        #endregion

        if (m_bIsShowGetPath)
        {
            // The get-path block is placed just under the content computed so far, then the
            // background grows by 90 for the message label or 170 for the path list.
            _PopGetPathObj.transform.localPosition = new Vector3(0, -nBgHeight + 10, 0);
            if (m_NoPathLabel.gameObject.activeSelf)
                nBgHeight += 90;
            else
                nBgHeight += 170;
        }

        if (bIsRight)
            pos.x += nHalfWidth / 2;
        else
            pos.x -= nHalfWidth / 2;

        m_BgIcon.height = nBgHeight;

        UIRoot mUIRoot = UIRoot.list[0];
        if (mUIRoot == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        // manualHeight / 2 is integer division. Example: 720 gives 360; a 500-high background at
        // pos.y 100 gives 460 < 500, so pos.y becomes 140 and the bottom edge stays inside the
        // root.
        float nfUiRootSize = mUIRoot.manualHeight / 2;
        if (pos.y + nfUiRootSize < m_BgIcon.height)
        {
            pos.y = m_BgIcon.height - nfUiRootSize;
        }

        float nfUiRootSizex = mUIRoot.manualWidth / 2;
        // Only a tip opening to the right is pulled back from the right edge; left-opening tips
        // are not clamped horizontally.
        if (bIsRight && pos.x + nHalfWidth / 2 > nfUiRootSizex)
        {
            pos.x = nfUiRootSizex - nHalfWidth / 2;
        }

        transform.localPosition = pos;
    }

    public void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isHit = true;
                Vector3 worldPos = Input.mousePosition;
                // A click closes the tip unless one of the ray hits is the background sprite or
                // the opening control.
                RaycastHit[] hitInfos = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(worldPos));
                foreach (RaycastHit hitInfo in hitInfos)
                {
                    if (hitInfo.collider.gameObject == m_BgIcon.gameObject)
                    {
                        isHit = false;
                        break;
                    }
                    if (m_ButtonGo != null)
                    {
                        if (hitInfo.collider.gameObject == m_ButtonGo)
                        {
                            isHit = false;
                            break;
                        }
                    }
                }
                if (isHit)
                {
                    ClosePopItemUI();
                }
            }
        }
        else //移动平台，手机
        {
            if (Input.touchCount > 0)
            {
                bool isHit = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    // A touch that is moving, held still or ending keeps the tip open for this
                    // frame, so only touches in the Began or Canceled phase are ray-tested.
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        isHit = false;
                        break;
                    }

                    RaycastHit[] hitInfos = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
                    foreach (RaycastHit hitInfo in hitInfos)
                    {
                        if (hitInfo.collider.gameObject == m_BgIcon.gameObject)
                        {
                            isHit = false;
                            break;
                        }
                        if (m_ButtonGo != null)
                        {
                            if (hitInfo.collider.gameObject == m_ButtonGo)
                            {
                                isHit = false;
                                break;
                            }
                        }
                    }
                    if(!isHit)
                        break;
                }
                if (isHit)
                {
                    ClosePopItemUI();
                }
            }
        }
    }
    public void ClosePopItemUI()
    {
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.SetSelect(false);
        }
        // Cleared so a later close does not deselect a control that belongs to another tip.
        m_ItemCtrl = null;
        UIManager.CloseUI((int)UIManager.EUIID.UI_ShenShouItemTip);
    }
}
