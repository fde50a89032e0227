/*
 * Shows a count label and a toggle button for the local player's active impacts, reading the list
 * kept in GameManager's PlayerDataPool. Awake wires the inspector references and registers
 * ResetImpact on add, delete and level events, then runs Start. InitInspector has to come first
 * because both later steps touch the label, the button and the panel. Update calls CheckImpact,
 * which removes timed-out entries from the pool's list in place. It then reruns ResetImpact to
 * redraw the label, the button and the panel if it is open.
 */
using System.Collections.Generic;
using System.Text;
using Games.ImpactModle;
using UnityEngine;

public class ImpactUILogic : ComponentBase
{
    private GameObject m_BuffBtn;
    private BuffPanelUILogic BuffPanel;
    private UIGrid ImpactList;
    private GameObject ImpactItem;
    private UILabel m_buffNumLabel;

    private string NumSprite = "hud_buff_";

    private List<ClientImpactInfo> ImpactInfo
    {
        get { return GameManager.gameManager.PlayerDataPool.ClientImpactInfo; }
    }

    public override void Awake()
    {
        InitInspector();

        OnEnable();

        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitInspector()
    {
        AttributeList vList = GetAttrList();
        m_BuffBtn = vList.m_lstGameObj[0];
        BuffPanel = CheckAndAddComp<BuffPanelUILogic>(vList.m_lstGameObj[1]);
        m_BuffBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnShowImpactBtnClick));
        ImpactList = vList.m_lstGameObj[2].GetComponent<UIGrid>();
        ImpactItem = vList.m_lstGameObj[3];
        CheckAndAddComp<ImpactItem>(ImpactItem);

        m_buffNumLabel = vList.m_lstLabel[0];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddImpact, ResetImpact);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DeleteImpact, ResetImpact);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateServerLevel, ResetImpact);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerLevel, ResetImpact);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddImpact, ResetImpact);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DeleteImpact, ResetImpact);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateServerLevel, ResetImpact);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerLevel, ResetImpact);
    }

    private void Start()
    {
        ResetImpact();
        BuffPanel.gameObject.SetActive(false);
    }

    public override void Update()
    {
        CheckImpact();
    }

    public override void OnDestroy()
    {
        // Unregisters the four handlers that Awake's explicit OnEnable call added, before the
        // references are dropped.
        OnDisable();
        m_BuffBtn = null;
        BuffPanel = null;
    }

    public void OnShowImpactBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

        // The sound plays before these checks, so a click still sounds when there are no impacts,
        // and the panel is left as it is.
        if (ImpactInfo == null)
        {
            return;
        }

        if (ImpactInfo.Count == 0)
        {
            return;
        }

        bool vShow = !BuffPanel.gameObject.activeSelf;
        BuffPanel.gameObject.SetActive(vShow);

        // Init runs only when opening; while the panel stays open, ResetImpact refreshes it
        // instead.
        if (vShow)
        {
            BuffPanel.Init(ImpactInfo);
        }
    }

    private void ResetImpact()
    {
        int nValidCount = ImpactInfo.Count;
        
        int nServerLvl = GameManager.gameManager.PlayerDataPool.ServerLevel;
        int nMainLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        // Starts at -1, so unless GetExtraExpRate writes a positive rate, the test below treats
        // the bonus as absent.
        int nExtraExpRate = -1;
        GameManager.gameManager.PlayerDataPool.GetExtraExpRate(nMainLevel, ref nExtraExpRate);

        // When any of these holds, one entry is left out of the shown count; for example, 3
        // impacts with a server level of 120 give the label "BUFF×2". Mathf.Max then keeps an
        // empty list from showing -1.
        if (nServerLvl < 150 || nMainLevel < 110 || nExtraExpRate <= 0)
        {
            nValidCount--;
        }

        nValidCount = Mathf.Max(0, nValidCount);
        
        StringBuilder vBuilder = MyStrBuilder.Get();
        vBuilder.Append("BUFF×");
        vBuilder.Append(nValidCount);
        string strLabel = vBuilder.ToString();
        MyStrBuilder.Recycle(vBuilder);
        m_buffNumLabel.text = strLabel;
        
        if (nValidCount > 0)
        {
            if (!m_BuffBtn.activeSelf)
            {
                m_BuffBtn.SetActive(true);
            }
        }
        else
        {
            if (m_BuffBtn.activeSelf)
            {
                m_BuffBtn.SetActive(false);
            }
        
            // Hiding the panel here also means the check below skips Init whenever the count is
            // zero.
            BuffPanel.gameObject.SetActive(false);
        }

        if (BuffPanel.gameObject.activeSelf)
        {
            BuffPanel.Init(ImpactInfo);
        }
    }

    private void CheckImpact()
    {
        if (ImpactInfo.Count <= 0)
        {
            return;
        }

        bool bRefreshUI = false;
        // Walks from the end so that RemoveAt does not shift entries not yet checked; a forward
        // walk would skip the entry after each removal.
        for (int i = ImpactInfo.Count - 1; i >= 0; --i)
        {
            if (ImpactInfo[i].IsTimeOut())
            {
                ImpactInfo.RemoveAt(i);
                bRefreshUI = true;
            }
        }

        // ResetImpact runs once after the loop, however many entries expired.
        if (bRefreshUI)
        {
            ResetImpact();
        }
    }
}
