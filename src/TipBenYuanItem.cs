/*
 * Shows a pop-up tip for the item selected in the player data pool, with its icon, name,
 * description and a list of ways to get it. Awake binds the child widgets by fixed attribute-list
 * index, creates itemRoot01 for the path entries and requests a per-frame update timer. Init takes
 * the item record from the pool's tip item, or else from the pool's item control. It then fills
 * the texts and path list and calls UpdateSize last, which sizes the background from what was
 * filled and keeps it on screen. Update polls CheckToClose, which closes the tip and deselects the
 * opening control on a press outside the tip.
 */
using System.Collections.Generic;

using UnityEngine;
using Games.Item;
using Garrevex;


public class TipBenYuanItem : ComponentBase
{
    /// <summary>
    /// Displays the item icon. It differs from m_ItemCtrl, which is the control that opened the tip
    /// and counts as part of the tip when CheckToClose tests clicks.
    /// </summary>
    private BenYuanItemCtrl m_BenYuanCtrl;

    
    private UILabel m_ItemName;
    private UILabel m_ItemDesc;

    
    private GameObject _PopGetPathObj;
    private UIScrollView _PathScrollView;
    private UIGrid _PathGrid;
    private GameObject _GetPathItemObj;
    private UILabel m_NoPathLabel;
    private GameObject m_GetPathBg;

    private GameObject itemRoot01;
    
    /// <summary>
    /// Set by Init and read by UpdateSize to decide whether the background must also cover the path
    /// panel.
    /// </summary>
    private bool m_bIsShowGetPath = true;

    private UIWidget m_AnchorWidget;
    private Transform m_AnchorWidgetTr;

    private UISprite m_BgIcon;
    private UISprite m_QualityBg;
    private UIScrollView m_ItemScrollView;
    private BoxCollider m_CenterBox;

    private BenYuanItemCtrl m_ItemCtrl;
    private WELTATROBenYuanItemUnit m_SelectItem;
    private GameObject m_ButtonGo;
    private Tab_BenYuanItemBase m_BenYuanData;
    
    /// <summary>
    /// Each field is bound to a fixed index of the attribute list, so reordering the list in the
    /// prefab silently binds the wrong objects. Awake runs this before anything else reads these
    /// fields.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList tAttrList = GetAttrList();

        m_BenYuanCtrl = CheckAndAddComp<BenYuanItemCtrl>(tAttrList.m_lstGameObj[0]);

        m_ItemName = tAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_ItemDesc = tAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        _PopGetPathObj = tAttrList.m_lstGameObj[3];
        _PathScrollView = tAttrList.m_lstGameObj[4].GetComponent<UIScrollView>();
        _PathGrid = tAttrList.m_lstGameObj[5].GetComponent<UIGrid>();
        _GetPathItemObj = tAttrList.m_lstGameObj[6];
        m_NoPathLabel = tAttrList.m_lstGameObj[7].GetComponent<UILabel>();
        m_GetPathBg = tAttrList.m_lstGameObj[8];
        m_AnchorWidget = tAttrList.m_lstGameObj[9].GetComponent<UIWidget>();
        m_AnchorWidgetTr = m_AnchorWidget.transform;
        m_BgIcon = tAttrList.m_lstGameObj[10].GetComponent<UISprite>();
        m_QualityBg = tAttrList.m_lstGameObj[11].GetComponent<UISprite>();
        m_ItemScrollView = tAttrList.m_lstGameObj[12].GetComponent<UIScrollView>();
        m_CenterBox = tAttrList.m_lstGameObj[13].GetComponent<BoxCollider>();
    }

    /// <summary>
    /// Opening to the right pins the top-left corner and shifts every child by half the widget
    /// width, so a 400-wide widget puts children at x=200; opening left mirrors this to x=-200. The
    /// TweenScale is reused if present and set to grow from zero to full size in 0.25 s regardless
    /// of time scale.
    /// </summary>
    void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            if (bIsRight == true)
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

            TweenScale tween = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (tween == null)
            {
                tween = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }
            tween.from = Vector3.zero;
            tween.to = new Vector3(1, 1, 1);
            tween.style = UITweener.Style.Once;
            tween.duration = 0.25f;
            tween.delay = 0.0f;
            tween.ignoreTimeScale = true;
            tween.animationCurve = new AnimationCurve(new Keyframe[3] { new Keyframe(0.0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f) });
        }
    }

    /// <summary>
    /// The update timer requested here is of the frame type; Update only polls for closing.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// Order matters: m_bIsShowGetPath must be stored before UpdateSize reads it, and UpdateSize
    /// runs last because it depends on the texts and the label states set here. If no item record
    /// is found, it returns before any text or size is touched.
    /// </summary>
    public void Init(Vector3 pos, bool bIsRight, bool bIsShowGetPath)
    {
        ScaleEffect(bIsRight);

        m_bIsShowGetPath = bIsShowGetPath;

        m_SelectItem = GameManager.gameManager.PlayerDataPool.TipBenYuanItem;
        m_ItemCtrl = GameManager.gameManager.PlayerDataPool.BenYuanItemCtrl;

        if (m_ItemCtrl != null)
        {
            m_ButtonGo = m_ItemCtrl.gameObject;
        }
        else
        {
            m_ButtonGo = null;
        }

        if (m_SelectItem != null)
        {
            m_BenYuanData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_SelectItem.Id);
        }
        else
        {
            m_BenYuanData = m_ItemCtrl.ItemData;
        }

        if (m_BenYuanData == null)
        {
            return;
        }

        m_BenYuanCtrl.ChangeItem(m_SelectItem);

        m_ItemName.text = m_BenYuanData.Name;
        // Swaps one colour tag for another and turns both "#r" and a literal backslash-n into real
        // line breaks.
        m_ItemDesc.text = m_BenYuanData.ItemDesc.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");

        // The path panel is switched on first and hidden again only when paths are not wanted, so
        // every call leaves it in a known state.
        _PopGetPathObj.SetActive(true);

        if (bIsShowGetPath == true)
        {
            InitGetPathList();
        }
        else
        {
            _PopGetPathObj.SetActive(false);
        }

        UpdateSize(pos, bIsRight);
    }

    /// <summary>
    /// A NoPathID of -1 means the item has real paths: the list is built and the "no path" label is
    /// hidden. Any other value is a dictionary key whose text replaces the list.
    /// </summary>
    private void InitGetPathList()
    {
        Tab_GetPathInfo tab = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(m_BenYuanData.GetPathID);
        if (tab == null)
        {
            return;
        }
        if(tab.NoPathID == -1)
        {
            m_NoPathLabel.gameObject.SetActive(false);
            m_GetPathBg.SetActive(true);
            List<int> pathIdList = GetPathIdList(tab.GetPathInfoIDList);
            if (pathIdList.Count > 0)
            {
                // Grid children are reset against itemRoot01 before the loop. Each path then takes
                // one entry from GetChild, built from the _GetPathItemObj template, so the entries
                // from an earlier item are reused.
                _PathGrid.HideChildren(itemRoot01, 0);
                for (int i = 0; i < pathIdList.Count; i++)
                {
                    Tab_GetPathBase getpath_item = DataInstance<Tab_GetPathBase>.Instance.GetDataById(pathIdList[i]);
                    if (getpath_item == null)
                    {
                        return;
                    }
                    GameObject item = _PathGrid.gameObject.GetChild(itemRoot01, _GetPathItemObj);
                    GetPathItem tGetPathItem = CheckAndAddComp<GetPathItem>(item);
                    tGetPathItem.InitItem(getpath_item, -1, i, false, false, false, "");
                }
                // Reposition lays the new entries out in grid order, and ResetPosition scrolls the
                // list back to its start.
                _PathGrid.Reposition();
                _PathScrollView.ResetPosition();
            }
        }
        else
        {
            m_NoPathLabel.gameObject.SetActive(true);
            m_GetPathBg.SetActive(false);
            m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(tab.NoPathID);
        }
    }
    /// <summary>
    /// Drops the -1 placeholders and keeps the order of the remaining ids, so {5,-1,8,-1} gives
    /// {5,8}. An empty or all -1 input gives an empty list, and no entries are built.
    /// </summary>
    private List<int> GetPathIdList(List<int> vDataList)
    {
        List<int> dataList = new List<int>();
        for(int i = 0; i < vDataList.Count; i++)
        {
            if(vDataList[i] != -1)
            {
                dataList.Add(vDataList[i]);
            }
        }
        return dataList;
    }

    /// <summary>
    /// The background height starts at a fixed 172 for the header. It adds the description area,
    /// capped at 250, and then 90 or 170 for the path panel. Example: a 300-high description
    /// overflows 241, so the collider becomes 250 high with dragging on, and the height is
    /// 172+250=422, or 592 with a path list. A 100-high description gives nEmptyHeight 150, a
    /// collider raised by 75 and height 272.
    /// </summary>
    public void UpdateSize(Vector3 pos, bool bIsRight)
    {
        int nIconWidth = m_BgIcon.width;
        int nIconHeight = 155 + 17;

        if (m_ItemScrollView.bounds.size.y > 241)
        {
            m_CenterBox.center = Vector3.zero;
            m_CenterBox.size = new Vector3(m_ItemScrollView.bounds.size.x, 241 + 9, m_ItemScrollView.bounds.size.z);
            m_ItemScrollView.disableDragIfFits = false;

            nIconHeight += 250;
        }
        else
        {
            int nEmptyHeight = 250 - (int)m_ItemScrollView.bounds.size.y;
            m_CenterBox.center = new Vector3(0, nEmptyHeight / 2, 0);
            m_CenterBox.size = m_ItemScrollView.bounds.size;
            m_ItemScrollView.disableDragIfFits = true;

            nIconHeight += (int)m_ItemScrollView.bounds.size.y;
        }

        if (m_bIsShowGetPath == true)
        {
            // The path panel sits 10 units above the bottom of the header and description area
            // computed so far. The "no path" label needs less room than the list.
            _PopGetPathObj.transform.localPosition = new Vector3(0, -nIconHeight + 10, 0);
            if(m_NoPathLabel.gameObject.activeSelf)
            {
                nIconHeight += 90;
            }
            else
            {
                nIconHeight += 170;
            }
        }

        // The tip is offset by half the background width toward the side it opens on.
        if (bIsRight == true)
        {
            pos.x += nIconWidth / 2;
        }
        else
        {
            pos.x -= nIconWidth / 2;
        }
        
        m_BgIcon.height = nIconHeight;

        UIRoot tRoot = UIRoot.list[0];
        if (tRoot == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        // The tip hangs down from pos, so if pos.y plus half the root height is less than the
        // background height, its bottom would leave the screen. Example: manualHeight 720 gives
        // 360, and a height of 500 at pos.y 0 is raised to pos.y 140. The right-edge clamp applies
        // only when opening to the right.
        float fMaxHeight = tRoot.manualHeight / 2;
        if (pos.y + fMaxHeight < m_BgIcon.height)
        {
            pos.y = m_BgIcon.height - fMaxHeight;
        }

        float fMaxWidth = tRoot.manualWidth / 2;
        if (bIsRight == true && pos.x + nIconWidth / 2 > fMaxWidth)
        {
            pos.x = fMaxWidth - nIconWidth / 2;
        }

        transform.localPosition = pos;
    }

    /// <summary>
    /// On desktop builds, a left-button press closes the tip unless a raycast through the cursor
    /// hits the background or the opening control. On other builds, any touch in the Moved, Ended
    /// or Stationary phase keeps the tip open. So it closes only when every touch is in Began or
    /// Canceled and none hits either object.
    /// </summary>
    public void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bNeedClose = true;
                Vector3 mousePos = Input.mousePosition;
                RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(mousePos));
                for (int i = 0; i < hits.Length; ++i)
                {
                    RaycastHit hit = hits[i];
                    //点中本节点
                    if (hit.collider.gameObject == m_BgIcon.gameObject)
                    {
                        bNeedClose = false;
                        break;
                    }
                    //展示图标
                    if (m_ButtonGo != null && hit.collider.gameObject == m_ButtonGo)
                    {
                        bNeedClose = false;
                        break;
                    }
                }

                if (bNeedClose)
                {
                    ClosePopItemUI();
                }
                return;
            }
        }
        else
        {
            //移动端处理
            if (Input.touchCount > 0)
            {
                bool bNeedClose = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch tTouchInfo = Input.GetTouch(i);
                    if (tTouchInfo.phase == TouchPhase.Moved
                        || tTouchInfo.phase == TouchPhase.Ended
                        || tTouchInfo.phase == TouchPhase.Stationary)
                    {
                        bNeedClose = false;
                        break;
                    }

                    //是否点击的是自己
                    bool isSelf = false;
                    RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(tTouchInfo.position));

                    for (int j = 0; j < hits.Length; ++j)
                    {
                        RaycastHit hit = hits[j];
                        //点中本节点
                        if (hit.collider.gameObject == m_BgIcon.gameObject)
                        {
                            bNeedClose = false;
                            isSelf = true;
                            break;
                        }
                        //展示图标
                        if (m_ButtonGo != null && hit.collider.gameObject == m_ButtonGo)
                        {
                            bNeedClose = false;
                            isSelf = true;
                            break;
                        }
                    }

                    if (isSelf)
                    {
                        break;
                    }
                }
                
                if (bNeedClose)
                {
                    ClosePopItemUI();
                }
            }
        }
    }

    /// <summary>
    /// Deselects the opening control and drops the reference before closing the UI by its id.
    /// </summary>
    public void ClosePopItemUI()
    {
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.SetSelect(false);
        }
        m_ItemCtrl = null;
        UIManager.CloseUI(372);
    }
}
