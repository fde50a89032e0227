using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// 副本结算界面: the root of the copy-scene result panels. CopySceneEndData opens it and then fires
/// the event of the copy scene with the server's result message; the handler picks the child panel
/// (a CopyEndBasePanel found under this root by its class name), shows it alone and hands it the
/// message. The child starts the return countdown through StartCountDown; each second it gets
/// UpdateReturnBtnCountDownTxt, and at zero CountDownEnd. A tap on the mask goes to the child's
/// MaskOnClck once SetUIClickEffectCanShowMask has allowed it.
/// </summary>
public class PveCopyEndUI : ComponentBase
{
    /// <summary>Seconds of the return countdown.</summary>
    private const int CountDownSeconds = 10;

    private GameObject m_Mask;
    private bool m_bMaskCanClick;

    private CopyEndBasePanel m_CurPanel;
    private readonly Dictionary<string, CopyEndBasePanel> m_dicPanel = new Dictionary<string, CopyEndBasePanel>();

    private int m_nCountDownTimerId = -1;
    private int m_nCounter;

    public override void Awake()
    {
        Transform mask = transform.Find("Mask");
        if (mask != null)
        {
            m_Mask = mask.gameObject;
            UIEventListener.Get(m_Mask).onClick = OnMaskClick;
            m_Mask.SetActive(false);
        }

        CEventManager.Instance.RegisterEvent<GC_ArtifactCopySceneEnd>(EEventType.Event_ShowArtifactUI, OnArtifactEnd);
        CEventManager.Instance.RegisterEvent<GC_ChangeJobCopyEnd>(EEventType.Event_ChangeJobCopyEndUI, OnChangeJobEnd);
        CEventManager.Instance.RegisterEvent<GC_XiLianFuBenEnd>(EEventType.Event_ShowXiLianFuBenUI, OnXiLianFuBenEnd);
        CEventManager.Instance.RegisterEvent<GC_TianDaoShengYuanEnd>(EEventType.Event_ShowTianDaoShengYuan, OnTianDaoShengYuanEnd);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateTowerCopyEndPanel, OnTowerEnd);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_XingYuCopySceneEndPanel, OnXingYuEnd);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateXiLianEndPanel, OnXiLianCSEnd);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateGoldEndPanel, OnGoldEnd);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateCardEndPanel, OnCardEnd);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateBindCSPanel, OnBindMoneyEnd);
        // The couple copy scene (一生一世, type 10) has no end panels of its own: the team copy scene's
        // win/lose panels show its time, experience and rewards and leave with the team.
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateMarryFubenEndPanel, OnBindMoneyEnd);
        CEventManager.Instance.RegisterEvent<GC_ExpCSUI>(EEventType.Event_ExpCSEndUI, OnExpCSEnd);
    }

    public override void OnDestroy()
    {
        StopCountDown();
        CEventManager.Instance.UnRegisterEvent<GC_ArtifactCopySceneEnd>(EEventType.Event_ShowArtifactUI, OnArtifactEnd);
        CEventManager.Instance.UnRegisterEvent<GC_ChangeJobCopyEnd>(EEventType.Event_ChangeJobCopyEndUI, OnChangeJobEnd);
        CEventManager.Instance.UnRegisterEvent<GC_XiLianFuBenEnd>(EEventType.Event_ShowXiLianFuBenUI, OnXiLianFuBenEnd);
        CEventManager.Instance.UnRegisterEvent<GC_TianDaoShengYuanEnd>(EEventType.Event_ShowTianDaoShengYuan, OnTianDaoShengYuanEnd);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateTowerCopyEndPanel, OnTowerEnd);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_XingYuCopySceneEndPanel, OnXingYuEnd);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateXiLianEndPanel, OnXiLianCSEnd);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateGoldEndPanel, OnGoldEnd);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateCardEndPanel, OnCardEnd);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateBindCSPanel, OnBindMoneyEnd);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateMarryFubenEndPanel, OnBindMoneyEnd);
        CEventManager.Instance.UnRegisterEvent<GC_ExpCSUI>(EEventType.Event_ExpCSEndUI, OnExpCSEnd);
        m_dicPanel.Clear();
        m_CurPanel = null;
    }

    #region 事件
    private void OnArtifactEnd(GC_ArtifactCopySceneEnd vMsg)
    {
        if (vMsg.Win)
            ShowPanel<ArtifactWinPanel>(vMsg);
        else
            ShowPanel<ArtifactLosePanel>(vMsg);
    }

    private void OnChangeJobEnd(GC_ChangeJobCopyEnd vMsg)
    {
        if (vMsg.IsSuccess)
            ShowPanel<ChangeJobWinPanel>(vMsg);
        else
            ShowPanel<ChangeJobLosePanel>(vMsg);
    }

    private void OnXiLianFuBenEnd(GC_XiLianFuBenEnd vMsg)
    {
        ShowPanel<XiLianFuBenLosePanel>(vMsg);
    }

    private void OnTianDaoShengYuanEnd(GC_TianDaoShengYuanEnd vMsg)
    {
        ShowPanel<TianDaoShengYuanWinPanel>(vMsg);
    }

    private void OnTowerEnd(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess)
            ShowPanel<TowerNormalWinPanel>(vMsg);
        else
            ShowPanel<TowerLosePanel>(vMsg);
    }

    private void OnXingYuEnd(GC_CopySceneEnd vMsg)
    {
        ShowPanel<XingYuWinPanel>(vMsg);
    }

    private void OnXiLianCSEnd(GC_CopySceneEnd vMsg)
    {
        ShowPanel<XiLianCSWinPanel>(vMsg);
    }

    private void OnGoldEnd(GC_CopySceneEnd vMsg)
    {
        ShowPanel<CoinSCWinPanel>(vMsg);
    }

    private void OnCardEnd(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess)
            ShowPanel<CardCopySceneWinPanel>(vMsg);
        else
            ShowPanel<CardCopySceneLosePanel>(vMsg);
    }

    private void OnBindMoneyEnd(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess)
            ShowPanel<BindMoneyCopySceneWin>(vMsg);
        else
            ShowPanel<BindMoneyCopySceneLose>(vMsg);
    }

    /// <summary>
    /// The Exp copy scene's end is the Exp window's (241) end page (its opener, type 0): this
    /// window has no child panel for it and closes.
    /// </summary>
    private void OnExpCSEnd(GC_ExpCSUI vMsg)
    {
        ClosePanel();
        UIManager.ShowUI(241, ExpCSUI.OnOpenExpCSUI, 0);
    }
    #endregion

    /// <summary>
    /// Hides every child panel, then shows the one of type T (its node is named like the class)
    /// and hands it the message. A second result message rebuilds the same child with new data.
    /// </summary>
    private void ShowPanel<T>(object vMsg) where T : CopyEndBasePanel
    {
        StopCountDown();
        m_bMaskCanClick = false;
        if (m_Mask != null)
            m_Mask.SetActive(false);

        foreach (CopyEndBasePanel panel in m_dicPanel.Values)
        {
            if (panel != null && panel.gameObject != null)
                panel.gameObject.SetActive(false);
        }

        string strName = typeof(T).Name;
        CopyEndBasePanel curPanel;
        if (!m_dicPanel.TryGetValue(strName, out curPanel) || curPanel == null)
        {
            Transform trans = transform.Find(strName);
            if (trans == null)
            {
                LogModule.ErrorLog("PveCopyEndUI has no child panel " + strName);
                m_CurPanel = null;
                return;
            }
            curPanel = CheckAndAddComp<T>(trans.gameObject);
            m_dicPanel[strName] = curPanel;
        }

        m_CurPanel = curPanel;
        m_CurPanel.gameObject.SetActive(true);
        m_CurPanel.Init(this, vMsg);
    }

    #region 倒计时
    /// <summary>
    /// Starts (or restarts) the return countdown of the shown child panel: the first text goes out
    /// at once, then once a second, and the child's CountDownEnd runs when it reaches zero.
    /// </summary>
    public void StartCountDown()
    {
        StopCountDown();
        m_nCounter = CountDownSeconds;
        if (m_CurPanel != null)
            m_CurPanel.UpdateReturnBtnCountDownTxt(m_nCounter);
        m_nCountDownTimerId = CreateAndAddTimer(1f, 1f, -1, false, OnCountDownTick);
    }

    private void OnCountDownTick(object o)
    {
        m_nCounter--;
        if (m_nCounter > 0)
        {
            if (m_CurPanel != null)
                m_CurPanel.UpdateReturnBtnCountDownTxt(m_nCounter);
            return;
        }

        StopCountDown();
        if (m_CurPanel != null)
        {
            m_CurPanel.UpdateReturnBtnCountDownTxt(0);
            m_CurPanel.CountDownEnd();
        }
    }

    private void StopCountDown()
    {
        if (m_nCountDownTimerId != -1)
        {
            RemoveTimer(m_nCountDownTimerId);
            m_nCountDownTimerId = -1;
        }
    }
    #endregion

    /// <summary>
    /// Lets a tap anywhere on the panel reach the child's MaskOnClck (used where the child hides
    /// its buttons).
    /// </summary>
    public void SetUIClickEffectCanShowMask()
    {
        m_bMaskCanClick = true;
        if (m_Mask != null)
            m_Mask.SetActive(true);
    }

    private void OnMaskClick(GameObject go)
    {
        if (!m_bMaskCanClick || m_CurPanel == null)
            return;
        m_CurPanel.MaskOnClck();
    }

    /// <summary>
    /// Closes the result panel.
    /// </summary>
    public void ClosePanel()
    {
        StopCountDown();
        m_bMaskCanClick = false;
        m_CurPanel = null;
        UIManager.CloseUI(UIInfo.PveCopyEndUI);
    }

    /// <summary>
    /// Closes the result panel from a lost run (the losing children's buttons). The teardown is the
    /// same as ClosePanel; the queued rune-unlock check stays for CopySceneEndData.PopCheckUnLockFuWen.
    /// </summary>
    public void ClosePanelByLose()
    {
        ClosePanel();
    }
}
