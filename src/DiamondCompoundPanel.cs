using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

/// <summary>
/// 属性镶嵌 / 合成 sheet ("DiamondCompoundUI"). Its first-level tabs are the children of "Tabs", each
/// with a page of the same index under "Pages"; a page may hold second-level tabs (children of its
/// "SubTabs"). Event_SetDiamondCompoundPanelActiveTab selects a first-level tab by index
/// (EDiamondCompoundPanelPanelType.DirectlyCompoundType is 0), Event_SelectSecondCompoundType a
/// second-level tab (first-level index, second-level index: a page's item jump). The normal-compound page gets a
/// NormalCompoundPanel whose ParentPanel is this sheet. A delegate set with SetNormalOnStartDelegate
/// runs once the sheet has started (callers use it to give the normal page its target). Its title
/// (AttributeList object 0) carries the close button.
/// </summary>
public class DiamondCompoundPanel : ComponentBase
{
    public delegate void OnStartDelegate();

    // The tab index of the soul-power (魂力) page.
    public const int SoulTabIndex = 8;
    // The first-level tab that holds the normal-compound page.
    private const int NormalTabIndex = 2;
    // The first-level tabs of the equipment compound page (EquipCompoundPanel) and the shen zhuang page.
    private const int EquipTabIndex = 3;
    private const int ShenZhuangTabIndex = 9;

    private readonly List<GameObject> m_TabBtns = new List<GameObject>();
    private readonly List<GameObject> m_Pages = new List<GameObject>();
    private OnStartDelegate m_NormalOnStart;
    private bool m_bStarted = false;
    private int m_nCurFirstType = -1;

    public int CurSelectFirstType
    {
        get { return m_nCurFirstType; }
    }

    public int CurSelectSecondType { get; private set; }

    public override void Awake()
    {
        CheckAndAddComp<UICommonTitle>(GetAttrList().m_lstGameObj[0]).Init(UIInfo.DiamondCompoundPanel);
        Bind("Tabs", m_TabBtns);
        Bind("Pages", m_Pages);
        for (int i = 0; i < m_TabBtns.Count; i++)
        {
            int nIndex = i;
            UIEventListener.Get(m_TabBtns[i]).onClick = delegate (GameObject go) { SwitchFirstType(nIndex); };
        }
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, SwitchFirstType);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_SelectSecondCompoundType, SwitchSecondType);
        Start();
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, SwitchFirstType);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_SelectSecondCompoundType, SwitchSecondType);
        base.OnDestroy();
    }

    private void Start()
    {
        m_bStarted = true;
        if (m_nCurFirstType < 0)
            SwitchFirstType((int)EDiamondCompoundPanelPanelType.DirectlyCompoundType);
        RunNormalOnStart();
    }

    private void Bind(string strRoot, List<GameObject> list)
    {
        list.Clear();
        Transform root = transform.Find(strRoot);
        if (root == null)
            return;
        for (int i = 0; i < root.childCount; i++)
            list.Add(root.GetChild(i).gameObject);
    }

    /// <summary>
    /// Sets the callback run when the sheet starts; if it has started already, it runs now.
    /// </summary>
    public void SetNormalOnStartDelegate(OnStartDelegate del)
    {
        m_NormalOnStart = del;
        if (m_bStarted)
        {
            SwitchFirstType(NormalTabIndex);
            RunNormalOnStart();
        }
    }

    private void RunNormalOnStart()
    {
        if (m_NormalOnStart == null)
            return;
        OnStartDelegate del = m_NormalOnStart;
        m_NormalOnStart = null;
        del();
    }

    public void SwitchFirstType(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_Pages.Count)
            return;
        m_nCurFirstType = nIndex;
        for (int i = 0; i < m_Pages.Count; i++)
            m_Pages[i].SetActive(i == nIndex);
        for (int i = 0; i < m_TabBtns.Count; i++)
        {
            Transform select = m_TabBtns[i].transform.Find("Select");
            if (select != null)
                select.gameObject.SetActive(i == nIndex);
        }
        // The page's first second-level tab; a page's item jump (Event_SelectSecondCompoundType) picks its row's tab after it.
        SwitchSecondType(nIndex, 0);
        if (nIndex == NormalTabIndex)
        {
            NormalCompoundPanel normal = CheckAndAddComp<NormalCompoundPanel>(m_Pages[nIndex]);
            normal.ParentPanel = this;
            normal.Init(DataInstance<Tab_ItemCompoundType>.Instance.ListData.FindAll(t => t.FirstPage == NormalTabIndex));
        }
        else if (nIndex == EquipTabIndex)
            CheckAndAddComp<EquipCompoundPanel>(m_Pages[nIndex]).Init(DataInstance<Tab_EquipCompoundType>.Instance.ListData, DataInstance<Tab_ItemCompoundType>.Instance.ListData.FindAll(t => t.FirstPage == EquipTabIndex));
        else if (nIndex == ShenZhuangTabIndex)
            CheckAndAddComp<RoleShenZhuangHeChengPanel>(m_Pages[nIndex]).Init(DataInstance<Tab_EquipCompoundTypeShenZhuang>.Instance.ListData, DataInstance<Tab_ItemCompoundType>.Instance.ListData.FindAll(t => t.FirstPage == ShenZhuangTabIndex));
    }

    /// <summary>
    /// Shows second-level tab nSecond of first-level tab nFirst (switching to nFirst if needed).
    /// </summary>
    public void SwitchSecondType(int nFirst, int nSecond)
    {
        if (nFirst != m_nCurFirstType)
        {
            SwitchFirstType(nFirst);
        }
        if (nFirst < 0 || nFirst >= m_Pages.Count)
            return;
        Transform subTabs = m_Pages[nFirst].transform.Find("SubTabs");
        if (subTabs == null || nSecond < 0 || nSecond >= subTabs.childCount)
            return;
        CurSelectSecondType = nSecond;
        for (int i = 0; i < subTabs.childCount; i++)
        {
            Transform select = subTabs.GetChild(i).Find("Select");
            if (select != null)
                select.gameObject.SetActive(i == nSecond);
        }
    }
}
