/*
 * Hides the children of a scrolling NGUI list that lie outside the clipped panel area plus a
 * margin of itemSize, and shows those that come back inside, each time the panel's clip region
 * moves. Awake resolves the list transform, scroll view and panel in CacheScrollView, hooks the
 * panel's onClipMove to OnMove and runs ResetPosition, which reactivates all matching children,
 * lays them out again and then applies the visibility pass. When Contain is non-empty only
 * children whose names contain it are touched.
 */
using UnityEngine;

public class WrapScrollViewContent : ComponentBase
{
    #region 字段

    /// <summary>
    /// Extra margin, in the list's local units, added on both sides of the visible area before a
    /// child is hidden.
    /// </summary>
    public int itemSize = 100;
    public UIScrollView ScrollView;
    /// <summary>
    /// 重置的子节点在哪个父节点MakeChild里面
    /// </summary>
    public Transform ChildListParent;
    /// <summary>
    /// 子节点包含什么字段才能重置 (和GameObject.Contain方法区分开来)
    /// </summary>
    public string Contain = "";

    private UIScrollView mScroll;
    private UIPanel mPanel;
    private Transform mTrans;
    private bool mHorizontal;
    /// <summary>
    /// UI容器的4个顶点
    /// </summary>
    private Vector3[] corners;
    /// <summary>
    /// 子节点包含什么字段才能重置 (标记的bool优化)
    /// </summary>
    private bool mIsContain = false;
    #endregion

    public override void Awake()
    {
        InitInspector();
        // Without a horizontal or vertical scroll view the clip hook is not installed, so no
        // visibility updates happen.
        if (!CacheScrollView())
        {
            return;
        }

        if (mPanel != null)
        {
            mPanel.onClipMove = OnMove;
        }

        if (!string.IsNullOrEmpty(Contain))
        {
            mIsContain = true;
        }
        Start();
    }

    private void InitInspector()
    {
        var attrList = this.GetAttrList();

        ScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        ChildListParent = attrList.m_lstGameObj[1].transform;
    }

    private void Start()
    {
        ResetPosition();
    }

    /// <summary>
    /// 判断子节点的包含方式
    /// </summary>
    public void SetContain(string str)
    {
        Contain = str;
        mIsContain = !string.IsNullOrEmpty(Contain);
    }

    /// <summary>
    /// 初始化关联ScrollView的信息
    /// </summary>
    public bool CacheScrollView()
    {
        // Falls back to this object's own transform when no list parent is set.
        mTrans = ChildListParent;
        if (mTrans == null)
        {
            mTrans = this.transform;
        }

        mScroll = ScrollView;
        if (mScroll == null)
        {
            //从自身往上找父节点panel
            mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
            mScroll = mPanel.GetComponent<UIScrollView>();
        }
        else
        {
            mPanel = ScrollView.GetComponent<UIPanel>();
        }
        if (mScroll == null)
        {
            return false;
        }

        //是否横向滑动
        if (mScroll.movement == UIScrollView.Movement.Horizontal)
        {
            mHorizontal = true;
        }
        else if (mScroll.movement == UIScrollView.Movement.Vertical)
        {
            mHorizontal = false;
        }
        else
        {
            // Unrestricted movement is not handled, and the corner array stays unallocated in that
            // case.
            return false;
        }

        //ui容器4个脚标的初始化
        corners = new Vector3[4];

        return true;
    }

    /// <summary>
    /// （使用分隔设置UIPanel.panel.SetDirty()的）刷新列表
    /// </summary>
    public void OnMove(UIPanel UIpanel)
    {
        WrapContent();
    }

    /// <summary>
    ///  列表自动定位方法
    /// </summary>
    public void WrapContent()
    {
        if (mPanel == null)
        {
            CacheScrollView();
        }

        //世界坐标转局部坐标
        for (int i = 0; i < 4; i++)
        {
            // NGUI orders the panel's world corners bottom-left, top-left, top-right,
            // bottom-right, so after conversion corners[0] holds the minimum and corners[2] the
            // maximum in the list's local space.
            Vector3 v = mPanel.worldCorners[i];
            v = mTrans.InverseTransformPoint(v);
            corners[i] = v;
        }

        Bounds bounds = mScroll.bounds;
        // Offset NGUI would apply to pull the content back inside the panel; it is non-zero when
        // the list is dragged past an edge.
        Vector3 constrain = mPanel.CalculateConstrainOffset(bounds.min, bounds.max);

        //作用：因为滑到边缘，碰到之前隐藏子节点在ui容器线的位置不对，被强制拉回边上的位置。从当前偏移量和边界的距离offset，添加到判断距离上。
        if (mHorizontal)
        {
            // Example: corners at x = -300 and 300, itemSize 100 and no constrain offset give a
            // visible range of -400 to 400, so a child centred at 450 is hidden.
            float min = corners[0].x - itemSize - constrain.x;
            float max = corners[2].x + itemSize - constrain.x;

            //遍历ScrollView子节点
            for (int i = 0; i < mTrans.childCount; i++)
            {
                Transform t = mTrans.GetChild(i);
                //检查节点的创建方式  节点名字符串选择创建方式 is 节点名字符串判断 包含
                if (!mIsContain || t.name.Contains(Contain))
                {
                    Vector3 pos = t.localPosition;
                    //处理框内包含不齐的问题
                    UIWidget widget = t.GetComponent<UIWidget>();
                    if (widget != null)
                    {
                        if (widget.pivot == UIWidget.Pivot.Left || widget.pivot == UIWidget.Pivot.BottomLeft || widget.pivot == UIWidget.Pivot.TopLeft)
                        {
                            // Shifts the position from the widget's left or right edge to its
                            // centre, so the test compares centres; widget.width / 2 is integer
                            // division.
                            pos.x += widget.width / 2;
                        }
                        else if (widget.pivot == UIWidget.Pivot.Right || widget.pivot == UIWidget.Pivot.BottomRight || widget.pivot == UIWidget.Pivot.TopRight)
                        {
                            pos.x -= widget.width / 2;
                        }
                    }

                    // Children without a UIWidget are tested at their raw local position.
                    NGUITools.SetActive(t.gameObject, (pos.x <= max && pos.x >= min), false);
                }
            }
        }
        else  //垂直滑动列表
        {
            float min = corners[0].y - itemSize - constrain.y;
            float max = corners[2].y + itemSize - constrain.y;

            //遍历ScrollView子节点
            for (int i = 0; i < mTrans.childCount; i++)
            {
                Transform t = mTrans.GetChild(i);
                //节点名字符串选择创建方式            //节点名字符串判断 包含
                if (!mIsContain || t.name.Contains(Contain))
                {
                    Vector3 pos = t.localPosition;
                    //处理框内包含不齐的问题
                    UIWidget widget = t.GetComponent<UIWidget>();
                    if (widget != null)
                    {
                        if (widget.pivot == UIWidget.Pivot.Bottom || widget.pivot == UIWidget.Pivot.BottomLeft || widget.pivot == UIWidget.Pivot.BottomRight)
                        {
                            // Same centring as the horizontal case, for widgets whose pivot is on
                            // the bottom or top edge.
                            pos.y += widget.height / 2;
                        }
                        else if (widget.pivot == UIWidget.Pivot.Top || widget.pivot == UIWidget.Pivot.TopLeft || widget.pivot == UIWidget.Pivot.TopRight)
                        {
                            pos.y -= widget.height / 2;
                        }
                    }

                    NGUITools.SetActive(t.gameObject, (pos.y <= max && pos.y >= min), false);
                }
            }
        }

        // The scroll view keeps the bounds measured with every row active, so hidden rows do not
        // shrink the scrollable range.
    }

    /// <summary>
    /// 显示在ScrollView中的列表且激活的全部节点
    /// </summary>
    public void ResetPosition()
    {
        //遍历自身上的全部子节点
        for (int i = 0; i < mTrans.childCount; i++)
        {
            //筛选名字字段
            GameObject go = mTrans.GetChild(i).gameObject;
            // Every matching child is activated first so the grid or table lays out the full list
            // before WrapContent hides the ones out of range.
            if (!mIsContain || go.name.Contains(Contain))
            {
                //父节点激活才能显示出来
                go.SetActive(true);
            }
        }

        //重排序一下列表
        UIGrid grid = mTrans.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }

        UITable table = mTrans.GetComponent<UITable>();
        if (table != null)
        {
            table.Reposition();
        }

        //重置列表内全部子节点的位置，默认位置
        if (mScroll != null)
        {
            mScroll.ResetPosition();
        }

        //自动定位方法
        WrapContent();
    }
}
