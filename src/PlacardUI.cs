/*
 * Shows the announcement panel. A left grid holds rows built from the Tab_gonggao table,
 * optionally preceded by entries received through Event_UpdateOwnePlacardInfo. A right scroll view
 * shows the selected row's title, content and signature. Awake binds the widgets, then calls
 * OnEnable and Start itself, so event registration, the repeating timer and the first list fill
 * all happen during Awake. A row click moves the selection and rebuilds the right side, while the
 * timer's MyUpdate decides whether the down arrow and slider show. Static inst and m_instance let
 * the static tween callback reach the live panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlacardUI : ComponentBase
{
	private UIScrollView m_leftScrollView;      //左边的
    private UIGrid m_leftGrid;
    private UIScrollView m_rightScrollView;     //右边的
    //包含三个child：背景，标题，内容
    private GameObject m_prfbPlacardLeftTableItem;  //item的模板，200^120
    private UILabel m_rightContentLabel;        //正文内容，900*560
    private UILabel m_rightTitleLabel;          //正文标题，20号字
    private GameObject m_rightTitleContainer;   //代表右上角的title容器，可以设置为显示或者隐藏
    private GameObject m_downArrow;             //是否显示下箭头
    private UIWidget m_titleContainer;
    private UIPanel m_scrollViewPanel;
    private UISlider m_slider;
    private GameObject m_signatureContainer;    //落款
    private UILabel m_signatureNameLabel;       //落款，名字
    private UILabel m_dateLabel;                //落款，日期
    private PlacardLeftTableItem m_selectedLeftTableItem;

    /// <summary>
    /// Set in Awake; the static OnTweenDisappearOver reaches the panel through it.
    /// </summary>
    public static PlacardUI inst;

    /// <summary>
    /// Cleared in OnDestroy, so OnTweenDisappearOver then skips touching inst.
    /// </summary>
    private static GameObject m_instance;
    /// <summary>
    /// Gap between the content bottom and the signature; it is also added to the signature height
    /// in the arrow check.
    /// </summary>
    private const int Y_OFFSET = 13;
    /// <summary>
    /// Signature widget height, cached in Start and used by MyUpdate when the selected entry shows
    /// a signature.
    /// </summary>
    private int m_signatureContainerHeight;
    /// <summary>
    /// Chooses the close path: false just hides the panel and fires the close event, true closes it
    /// through UIManager.
    /// </summary>
    public bool m_isTipsShow = false;

    //maintenance
    private List<PlacardLeftTableItem.placardInfo> m_lstOwnedAccount = new List<PlacardLeftTableItem.placardInfo>();

    public override void Awake()
    {
        PlacardUI.inst = this;
        PlacardUI.m_instance = gameObject;
		SetAttributes();
        OnEnable();
        Start();
	}

    private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
        m_leftScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_leftGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_rightScrollView = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_prfbPlacardLeftTableItem = attrList.m_lstGameObj[3];
        m_rightContentLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_rightTitleLabel = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        m_rightTitleContainer = attrList.m_lstGameObj[6];
        m_downArrow = attrList.m_lstGameObj[7];
        m_titleContainer = attrList.m_lstGameObj[8].GetComponent<UIWidget>();
        m_scrollViewPanel = attrList.m_lstGameObj[9].GetComponent<UIPanel>();
        m_slider = attrList.m_lstGameObj[10].GetComponent<UISlider>();

        m_signatureContainer = attrList.m_lstGameObj[11];
        m_signatureNameLabel = attrList.m_lstGameObj[12].GetComponent<UILabel>();
        m_dateLabel = attrList.m_lstGameObj[13].GetComponent<UILabel>();
		
		// Slot 14 is the close button; every widget above depends on this fixed slot order in the
		// attribute list.
		attrList.m_lstGameObj[14].GetComponent<UIButton>().onClick.Add(
			new EventDelegate(PlacardCloseBtnOnClick));

        // Parent node handed to HideChildren and GetChild when rows are reused; it is created only
        // once.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
	}
	
	void Start()
	{
        // Cached here rather than read each tick in MyUpdate.
        m_signatureContainerHeight = m_signatureContainer.GetComponent<UIWidget>().height;
        FillPlacardInfo();
	}

	int nTimeId = -1;
	//每隔0.2秒检测一下，来判断是否应该显示滚动箭头
	private void MyUpdate(object obj)
	{
        // The signature counts toward the height only when the selected entry shows it.
        int signatureContainerHeight = 0;
        if (m_selectedLeftTableItem != null
            && m_selectedLeftTableItem.m_placardInfo != null
            && m_selectedLeftTableItem.m_placardInfo.SignatureVisible)
        {
            signatureContainerHeight = m_signatureContainerHeight + Y_OFFSET;
        }
        // The arrow shows when clip offset y + title height + content height + signature part + 10
        // exceeds the panel height. Example: offset 0, title 40, content 500, signature 60+13 = 73
        // gives 623 > 560, so the arrow is shown.
        bool shouldDown = (m_rightScrollView.panel.clipOffset.y + m_titleContainer.height + 
            m_rightContentLabel.height + 
            signatureContainerHeight + 10) > m_scrollViewPanel.height;
		if (m_downArrow != null)
		{
            m_downArrow.SetActive(shouldDown);
		}

        if (m_slider != null)
        {
            // The slider is visible only while the right scroll view can actually scroll
            // vertically.
            m_slider.gameObject.SetActive(m_rightScrollView.shouldMoveVertically);
        }
	}

    public static void AddPopUIAnimation(GameObject vGo)
    {
        if (vGo == null)
        {
            return;
        }

        TweenAlpha ta = vGo.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            // Removing the disappear callback first stops a pending close from firing when the
            // panel is replayed forward.
            EventDelegate.Remove(ta.onFinished, OnTweenDisappearOver);
            ta.PlayForward();
            //需要将它的位置还原
            TweenPosition pos = vGo.GetComponent<TweenPosition>();
            // The position tween is replayed forward too, so the panel returns to its shown place.
            if (pos != null)
            {
                pos.PlayForward();
            }
            return;
        }

        //播放出现动画
        Garrevex.Tab_UIInfo tabUI = Garrevex.DataInstance<Garrevex.Tab_UIInfo>.Instance.GetDataById((int)UIConfig.PlacardPanel);
        if (tabUI != null)
        { 
            UIAnimationUtil.AddPopUIAnimation(tabUI.AnimationType, vGo, false, null, null); 
        }
    }

    public void PlacardCloseBtnOnClick()
    {
        // The sound plays on both close paths.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundDef.SE_2D_UI_COMMON_TS_003);
        if (!m_isTipsShow)
        {
            ClosePlacard();
        }
        else
        {
            UIManager.CloseUI((int)UIConfig.PlacardPanel);
        }      
    }

    /// <summary>
    /// Only deactivates the object and announces the close through Event_OnClosePlacardUI; it does
    /// not close through UIManager.
    /// </summary>
    private void ClosePlacard()
    {
        gameObject.SetActive(false);
        CEventManager.Instance.FireEvent(EEventType.Event_OnClosePlacardUI);
    }

    private static void OnTweenDisappearOver()
    {
        //进行销毁操作
        if (m_instance != null)
        {
            // canDestory is set false and the root is hidden before CloseUI runs; CloseUI is
            // called even when no instance is alive.
            inst.canDestory = false;
            inst.SetRootObjActive(false);
        }

        UIManager.CloseUI((int)UIConfig.PlacardPanel);
    }

    public void RequestPlacardListFile()
    {
    }

    public void ShowPlacardPanel()
    {
        UIManager.ShowUI((int)UIConfig.PlacardPanel);
    }

    private GameObject itemRoot01;
    void FillPlacardInfo()
    {
        // Existing rows are hidden first, so rows fetched through GetChild below stand for this
        // fill only.
        NGUITools.HideChildren(m_leftGrid, itemRoot01, 0);

        List<Garrevex.Tab_gonggao> listData = Garrevex.DataInstance<Garrevex.Tab_gonggao>.Instance.ListData;

        GameObject obj;
        PlacardLeftTableItem itemCtrl = null;
        int i = 0;
        //跑马灯的数组下标，需要设置为不可能的数字，避免被每次遍历过程中刷新出来
        m_selectedLeftTableItem = null;
        // Stored entries go in first. Setting i to −999999 keeps i from reaching 0 in the table
        // loop, so the table's first row is never auto-selected. With 2 stored entries and 3 table
        // rows, i runs from −999999 to −999997 and the first stored entry stays selected.
        if (m_lstOwnedAccount.Count > 0)
        {
            ReFillPlacardInfo(m_lstOwnedAccount);
            i = -999999;
        }

		for (int nLoop = 0; nLoop < listData.Count; ++nLoop)
		{
            obj = NGUITools.GetChild(m_leftGrid.gameObject, itemRoot01, m_prfbPlacardLeftTableItem);
            itemCtrl = CheckAndAddComp<PlacardLeftTableItem>(obj);
            if (itemCtrl != null)
			{
                string name = listData[nLoop].Name;
                // Names longer than 9 characters are cut, so "ABCDEFGHIJK" shows as
                // "ABCDEFGHI..."; the full name is still stored in m_placardInfo.
                if (name.Length > 9)
                {
                    itemCtrl.m_nameLabel.text = name.Substring(0, 9) + "...";
                }
                else
                {
                    itemCtrl.m_nameLabel.text = name;
                }
                // Each field is copied into the row's existing m_placardInfo, unlike
                // ReFillPlacardInfo, which assigns whole entries.
                itemCtrl.m_placardInfo.id = listData[nLoop].ID;
                itemCtrl.m_placardInfo.Name = listData[nLoop].Name;
                itemCtrl.m_placardInfo.RightTitle = listData[nLoop].RightTitle;
                itemCtrl.m_placardInfo.SignatureDate = listData[nLoop].SignatureDate;
                itemCtrl.m_placardInfo.SignatureName = listData[nLoop].SignatureName;
                itemCtrl.m_placardInfo.SignatureVisible = listData[nLoop].SignatureVisible;
                itemCtrl.m_placardInfo.Content = listData[nLoop].Content;
                UIEventListener.Get(itemCtrl.gameObject).onClick = PlacardTableItemOnClick;
                // Selecting through the click handler also fills the right side and plays the
                // click sound.
                if (i == 0)
                {
                    //自动设置第0个元素被选中，在非维护公告时候使用
                    PlacardTableItemOnClick(itemCtrl.gameObject);
                }
                ++i;
            }
		}

        // Grid and scroll view are reset only after all rows exist, so positions cover every added
        // row.
        m_leftGrid.Reposition();
        m_leftScrollView.ResetPosition();
	}

    public void FillRePlacardInfo(List<PlacardLeftTableItem.placardInfo> vInfo)
    {
        // A null or empty list leaves the stored entries unchanged. The stored list is only read
        // when FillPlacardInfo runs.
        if (vInfo == null || vInfo.Count == 0)
        {
            return;
        }
         
        m_lstOwnedAccount.Clear();
        m_lstOwnedAccount.AddRange(vInfo);
    }

    void ReFillPlacardInfo(List<PlacardLeftTableItem.placardInfo> vInfo)
    {
        GameObject obj;
        PlacardLeftTableItem itemCtrl = null;
        int i = 0;
        for (int nLoop = 0; nLoop < vInfo.Count; ++nLoop)
        {
            obj = NGUITools.GetChild(m_leftGrid.gameObject, itemRoot01, m_prfbPlacardLeftTableItem);
            itemCtrl = CheckAndAddComp<PlacardLeftTableItem>(obj);

            if (itemCtrl != null)
            {
                string name = vInfo[nLoop].Name;
                if (name.Length > 9)
                {
                    itemCtrl.m_nameLabel.text = name.Substring(0, 9) + "...";
                }
                else
                {
                    itemCtrl.m_nameLabel.text = name;
                }

                // The whole entry is assigned to the row, and it drives the right side once the
                // row is clicked.
                itemCtrl.m_placardInfo = vInfo[nLoop];
                UIEventListener.Get(itemCtrl.gameObject).onClick = PlacardTableItemOnClick;
                if (i == 0)
                {
                    //自动设置第0个元素被选中，在非维护公告时候使用
                    PlacardTableItemOnClick(itemCtrl.gameObject);
                }
                ++i;
            }
        }

        m_leftGrid.Reposition();
        m_leftScrollView.ResetPosition();
    }

    void PlacardTableItemOnClick(GameObject go)
    {
        // The click sound plays before any check, even when the click changes nothing.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundDef.SE_2D_UI_COMMON_TS_CLICK);

        if (go == null)
        {
            return;
        }
        PlacardLeftTableItem itemCtrl = CheckAndAddComp<PlacardLeftTableItem>(go);

        if (itemCtrl == null)
        {
            return;
        }
        // Clicking the already selected row returns early, so the right side is not rebuilt and
        // its scroll position is kept.
        if (m_selectedLeftTableItem == itemCtrl)
        {
            return;
        }
        if (m_selectedLeftTableItem != null)
        {
            m_selectedLeftTableItem.Selected = false;
        }
        m_selectedLeftTableItem = itemCtrl;
        //是否显示右上角的红字公告
        m_selectedLeftTableItem.Selected = true;
        // A RightTitle of "-1" hides the title container; any other value is shown as the title
        // text.
        if (itemCtrl.m_placardInfo.RightTitle == "-1")
        {
            m_rightTitleContainer.SetActive(false);
        }
        else
        {
            m_rightTitleContainer.SetActive(true);
            m_rightTitleLabel.text = itemCtrl.m_placardInfo.RightTitle;
        }

        // "#r" sequences in the content become line breaks. The signature is then placed Y_OFFSET
        // below the content bottom: y = content y − (content height + 13), so content at y −50
        // with height 400 puts it at −463.
        m_rightContentLabel.text = itemCtrl.m_placardInfo.Content.Replace("#r", "\n");

        //是否显示下方签名
        m_signatureContainer.SetActive(itemCtrl.m_placardInfo.SignatureVisible);
        //将该容器master移动到右边的正文下方
        m_signatureContainer.transform.localPosition = new Vector3(m_signatureContainer.transform.localPosition.x,
            (m_rightContentLabel.transform.localPosition.y - (m_rightContentLabel.height + Y_OFFSET) ));
        // Name and date are written even when the signature is hidden.
        m_signatureNameLabel.text = itemCtrl.m_placardInfo.SignatureName;
        m_dateLabel.text = itemCtrl.m_placardInfo.SignatureDate;

        m_rightScrollView.ResetPosition();
    }

    #region interface_override

    public override void OnEnable()
    {
        // Each registration here has a matching removal in OnDisable.
        CEventManager.Instance.RegisterEvent<List<PlacardLeftTableItem.placardInfo>>(EEventType.Event_UpdateOwnePlacardInfo, FillRePlacardInfo);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ClosePlacard, ClosePlacard);
        // The timer id is kept so OnDisable can remove the repeating MyUpdate timer.
        nTimeId = CreateAndAddTimer(0, 0.2f, -1, false, MyUpdate);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<PlacardLeftTableItem.placardInfo>>(EEventType.Event_UpdateOwnePlacardInfo, FillRePlacardInfo);

        RemoveTimer(nTimeId);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClosePlacard, ClosePlacard);
    }

	public override void OnDestroy()
	{
        // OnDisable drops the events and the timer before the instance reference is cleared and
        // the object destroyed.
        OnDisable();
        m_instance = null;
        Destroy(inst.gameObject);
        Recyle(true);
	}

    #endregion
}
