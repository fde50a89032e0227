/*
 * Shows the experience earned during auto combat once per minute. Two events add to running
 * totals, nExp for ordinary experience and nYuanShenExp for YuanShen experience, but only while
 * auto combat is on. Update keeps the auto-combat panel visible and, every 60 seconds, calls
 * ShowExpPanel. That method either hides the readout when the chosen total is zero or lets
 * UpdatePanel pick one of eight backgrounds by table thresholds, write the label and zero the
 * total. YuanShen experience is shown when the preference asks for it and the YuanShen level is
 * above zero.
 */
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using UnityEngine;

public class ShowExpLogic : ComponentBase
{
    private GameObject m_ShowExp;
    public UILabel m_ExpLabel;
    public List<GameObject> m_ExpBgList;

    private GameObject m_AutoCombatPanel;
    /// <summary>
    /// Time.time of the last minute boundary. It is kept at the current time whenever auto combat
    /// is off, so the first readout comes 60 seconds after auto combat starts.
    /// </summary>
    private float fTime;
    private long nExp;
    private long nYuanShenExp;
    /// <summary>
    /// Index of the background currently shown: 0 to 3 for ordinary tiers, 4 to 7 for YuanShen
    /// tiers.
    /// </summary>
    private int nNum;
    /// <summary>
    /// Value compared with nExp before the ordinary label is rewritten; it starts at -1, which
    /// differs from any nonnegative total.
    /// </summary>
    private long m_lastExp = -1;
    
    /// <summary>
    /// Refreshed on every Update from the player level and the YuanShen level, then read by
    /// UpdatePanel for its thresholds.
    /// </summary>
    private Garrevex.Tab_ActivityBonus vBonus;
    private Garrevex.Tab_YuanShenShowExp vYuanShen;

    public override void Awake()
    {
        m_ExpBgList = new List<GameObject>();
        m_ShowExp = transform.Find("AutoCombat/ShowExp").gameObject;
        m_AutoCombatPanel = transform.Find("AutoCombat").gameObject;
        
        AttributeList vAttr = GetAttrList();
        List<GameObject> vlst = vAttr.m_lstGameObj;
        m_ExpLabel = vAttr.m_lstLabel[0];
        // The first eight GameObjects of the attribute list are the tier backgrounds, and fewer
        // than eight entries throws here.
        for (int i = 0; i < 8; i++)
        {
            m_ExpBgList.Add(vlst[i]);
        }

        OnEnable();
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_ShowExpByMinute, ShowExpByMinute);
        CEventManager.Instance.RegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);    
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeExpBar, CloseShowExpPanel);
         CEventManager.Instance.RegisterEvent<long>(EEventType.Event_ShowYuanShenExpByMinute, ShowYuanShenExpByMinute);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_ShowExpByMinute, ShowExpByMinute);
        CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeExpBar, CloseShowExpPanel);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_ShowYuanShenExpByMinute, ShowYuanShenExpByMinute);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Moves the auto-combat panel 110 units up when a chat-side panel opens and back down when it
    /// closes.
    /// </summary>
    private void MainChatBtnOpt(bool bIsOpen, EMainChatBtnOpt eType)
    {
        switch (eType)
        {
            case EMainChatBtnOpt.menpai:
            {
                if (bIsOpen)
                {
                    m_AutoCombatPanel.transform.localPosition += new Vector3(0, 110f, 0);
                }
                else
                {
                    m_AutoCombatPanel.transform.localPosition -= new Vector3(0, 110f, 0);
                }
                break;
            }
            case EMainChatBtnOpt.jifen:
            case EMainChatBtnOpt.activity:
            {
                if (bIsOpen)
                {
                    m_AutoCombatPanel.transform.localPosition += new Vector3(0, 110f, 0);
                }
                else
                {
                    // For these two types the move down is skipped when the panel sits at y = 0,
                    // so a close at 0 leaves it at 0 instead of moving it to -110.
                    if (m_AutoCombatPanel.transform.localPosition.y != 0)
                    {
                        m_AutoCombatPanel.transform.localPosition -= new Vector3(0, 110f, 0);
                    }
                }
            }
                break;
        }
    }

    /// <summary>
    /// Experience arriving while auto combat is off is dropped rather than saved.
    /// </summary>
    public void ShowExpByMinute(long fExp)
    {
        if (GameManager.gameManager.IsAutoCombat)
        {
            nExp += fExp;
        }
    }

    public void ShowYuanShenExpByMinute(long fExp)
    {
        if (GameManager.gameManager.IsAutoCombat)
        {
            nYuanShenExp += fExp;
        }
    }

    public override void Update()
    {
        if (GameManager.gameManager.IsAutoCombat)
        {
            // Showing the panel also fires Event_CloseAutoFindWay. Because this is reached only
            // while the panel is inactive, the event fires once per switch into auto combat.
            if (m_AutoCombatPanel.activeSelf == false)
            {
                UIChecker.SetActive(m_AutoCombatPanel, true);
                CEventManager.Instance.FireEvent(EEventType.Event_CloseAutoFindWay);
            }

            // Both rows are looked up on every call, so a level change takes effect on the next
            // tick. A missing row skips the zero-threshold check below.
            vBonus =
                Garrevex.DataInstance<Garrevex.Tab_ActivityBonus>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                    .AttrData.Level);
            vYuanShen =
                Garrevex.DataInstance<Garrevex.Tab_YuanShenShowExp>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                    .YuanShenData.YuanShenLevel);

            // A top threshold of 0 for the active mode turns the readout off: the total is
            // cleared, the readout is hidden and the minute restarts. The top threshold is
            // ParamList[5] for YuanShen and ParamList[33] for ordinary experience.
            if (PlayerPreferenceData.IsShowYuanShenExp &&
                GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
            {
                if (vYuanShen != null)
                {
                    if (vYuanShen.ParamList[5] == 0)
                    {
                        nYuanShenExp = 0;
                        CloseShowExpPanel();
                        fTime = Time.time;
                        return;
                    }
                }
            }
            else
            {
                if (vBonus != null)
                {
                    if (vBonus.ParamList[33] == 0)
                    {
                        nExp = 0;
                        CloseShowExpPanel();
                        fTime = Time.time;
                        return;
                    }
                }
            }

            // Example: if auto combat begins with fTime at 100, the first readout comes at 160 or
            // later. After each readout fTime becomes the current time, so readouts follow every
            // 60 seconds.
            if (Time.time - fTime >= 60f)
            {
                ShowExpPanel();
                fTime = Time.time;
            }
        }
        else
        {
            // Leaving auto combat hides the panel and clears both totals, but only on the first
            // tick while the panel is still active.
            fTime = Time.time;
            if (m_AutoCombatPanel.activeSelf)
            {
                m_AutoCombatPanel.SetActive(false);
                CloseShowExpPanel();
                nExp = 0;
                nYuanShenExp = 0;
            }
        }
    }

    private void ShowExpPanel()
    {
        int nYuanShenLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
        // Which total counts matches UpdatePanel's mode choice: with YuanShen level 0 the
        // preference is ignored and nExp decides.
        if ((nYuanShenLevel == 0 && nExp == 0) ||
            (nYuanShenLevel > 0 && PlayerPreferenceData.IsShowYuanShenExp && nYuanShenExp == 0) ||
            (nYuanShenLevel > 0 && !PlayerPreferenceData.IsShowYuanShenExp && nExp == 0))
        {
            CloseShowExpPanel();
        }
        else
        {
            UpdatePanel();
        }
    }

    private void CloseShowExpPanel()
    {
        if (m_ShowExp.activeSelf)
        {
            m_ShowExp.SetActive(false);
        }

        // The backgrounds are hidden even when m_ShowExp was already inactive.
        ReSetSprite();
    }

    private void ReSetSprite()
    {
        for (int i = 0; i < m_ExpBgList.Count; i++)
        {
            if (m_ExpBgList[i].activeSelf)
            {
                m_ExpBgList[i].SetActive(false);
            }
        }
    }

    private void UpdatePanel()
    {
        if (PlayerPreferenceData.IsShowYuanShenExp &&
            GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
        {
            if (vYuanShen != null)
            {
                // Tiers are tested from the top. With ParamList[3..5] at 100, 200 and 300, a total
                // of 250 fails 300, passes 200 and shows background 6. Anything below ParamList[3]
                // gets background 4.
                if (nYuanShenExp >= vYuanShen.ParamList[5])
                {
                    if (!m_ExpBgList[7].gameObject.activeSelf)
                    {
                        m_ExpBgList[7].gameObject.SetActive(true);
                    }

                    nNum = 7;
                }
                else if (nYuanShenExp >= vYuanShen.ParamList[4])
                {
                    if (!m_ExpBgList[6].gameObject.activeSelf)
                    {
                        m_ExpBgList[6].gameObject.SetActive(true);
                    }

                    nNum = 6;
                }
                else if (nYuanShenExp >= vYuanShen.ParamList[3])
                {
                    if (!m_ExpBgList[5].gameObject.activeSelf)
                    {
                        m_ExpBgList[5].gameObject.SetActive(true);
                    }

                    nNum = 5;
                }
                else
                {
                    if (!m_ExpBgList[4].gameObject.activeSelf)
                    {
                        m_ExpBgList[4].gameObject.SetActive(true);
                    }

                    nNum = 4;
                }

                // Every other background is turned off, so exactly one tier shows.
                for (int i = 0; i < m_ExpBgList.Count; i++)
                {
                    if (i != nNum && m_ExpBgList[i].gameObject.activeSelf)
                    {
                        m_ExpBgList[i].gameObject.SetActive(false);
                    }
                }

                if (!m_ShowExp.activeSelf)
                {
                    m_ShowExp.SetActive(true);
                }
                
                // The pooled builder goes back through Recycle right after ToString. The text uses
                // NGUI color markup, where [-] ends a color.
                StringBuilder strBuilder = MyStrBuilder.Get();
                strBuilder.Append("[1bfffc]");
                strBuilder.Append(Utils.GetExpString(nYuanShenExp));
                strBuilder.Append("[-]");
                strBuilder.Append(" ");
                strBuilder.Append(StrDictionary.GetClientDictionaryString(650004));
                string str = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);
                m_ExpLabel.text = str;
                // Clearing the total makes each readout cover only the minute since the previous
                // one.
                nYuanShenExp = 0;
            }
        }
        else
        {
            if (vBonus != null)
            {
                // Same top-down scheme on ParamList[31..33], mapping to backgrounds 3, 2, 1 and 0.
                if (nExp >= vBonus.ParamList[33])
                {
                    if (!m_ExpBgList[3].activeSelf)
                    {
                        m_ExpBgList[3].SetActive(true);
                    }

                    nNum = 3;
                }
                else if (nExp >= vBonus.ParamList[32])
                {
                    if (!m_ExpBgList[2].activeSelf)
                    {
                        m_ExpBgList[2].SetActive(true);
                    }

                    nNum = 2;
                }
                else if (nExp >= vBonus.ParamList[31])
                {
                    if (!m_ExpBgList[1].activeSelf)
                    {
                        m_ExpBgList[1].SetActive(true);
                    }

                    nNum = 1;
                }
                else
                {
                    if (!m_ExpBgList[0].activeSelf)
                    {
                        m_ExpBgList[0].SetActive(true);
                    }

                    nNum = 0;
                }

                for (int i = 0; i < m_ExpBgList.Count; i++)
                {
                    if (i != nNum && m_ExpBgList[i].activeSelf)
                    {
                        m_ExpBgList[i].SetActive(false);
                    }
                }

                if (!m_ShowExp.activeSelf)
                {
                    m_ShowExp.SetActive(true);
                }
                
                // The label rewrite and the nExp reset happen only when nExp differs from
                // m_lastExp. Otherwise the previous label text stays and nExp keeps accumulating.
                if (m_lastExp != nExp)
                {
                    m_ExpLabel.text = "[34BA45]" + Utils.GetExpString(nExp) + "[-] [FBFFFF]" +
                                      StrDictionary.GetClientDictionaryString(1662011);

                    nExp = 0;
                    m_lastExp = nExp;
                }
            }
        }
    }
}
