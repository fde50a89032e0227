/*
 * Drives one strength-target row. InitItem stores the logic, the table row and the finish flag,
 * fills the texts and calls RefreshState. RefreshState decides which of the go button, the get
 * button and the received mark show, and recomputes SortIndex. The received state comes from the
 * pool's RealmAddAttributeID list, so an Event_UpdateAnalyzeItemState carrying this row's id
 * re-evaluates it while the row is enabled. Get sends CG_CombatUpGetAttribute_Ask; Go opens the
 * table's UI.
 */
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神王之路的一条目标：显示图标、描述、进度和属性奖励；
/// 达成未领取时可领取属性，未达成时可前往对应界面，已领取时显示已领取。
/// </summary>
public class AnalyzeItem : ComponentBase
{
    private UISprite m_Icon;
    private UILabel m_DescLabel;
    private UILabel m_ProgressLabel;
    private UILabel m_AttrLabel;
    private GameObject m_GoBtn;
    private GameObject m_GetBtn;
    private GameObject m_ReceivedMark;
    private GameObject m_LingQuEffect;
    /// <summary>
    /// Makes the widget lookup and button wiring run once, so a reused row does not add duplicate
    /// click delegates.
    /// </summary>
    private bool m_bInited;

    private AnalyzeLogic m_AnalyzeLogic;
    private Tab_StrengthenBase m_TargetBase;
    private bool m_bIsFinish;
    private int m_nSortIndex;

    /// <summary>
    /// 本条目标使用的分析逻辑
    /// </summary>
    public AnalyzeLogic AnalyzeLogic
    {
        get { return m_AnalyzeLogic; }
    }

    /// <summary>
    /// 排序用：可领取在前，进行中其次，已领取在后，同类按 SortLevel
    /// </summary>
    public int SortIndex
    {
        get { return m_nSortIndex; }
    }

    /// <summary>
    /// 行预制体的 AttributeList：0 图标，1 描述，2 进度，3 属性，4 前往按钮，5 领取按钮，6 已领取标记，7 可领取特效
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        var lstGameObj = GetAttrList().m_lstGameObj;
        m_Icon = lstGameObj[0].GetComponent<UISprite>();
        m_DescLabel = lstGameObj[1].GetComponent<UILabel>();
        m_ProgressLabel = lstGameObj[2].GetComponent<UILabel>();
        m_AttrLabel = lstGameObj[3].GetComponent<UILabel>();
        m_GoBtn = lstGameObj[4];
        m_GetBtn = lstGameObj[5];
        m_ReceivedMark = lstGameObj[6];
        m_LingQuEffect = lstGameObj[7];
        m_GoBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(GoBtnOnClick));
        m_GetBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(GetBtnOnClick));
    }

    public override void OnEnable()
    {
        // The row listens only while enabled, so a hidden row ignores updates until it is shown
        // again.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateAnalyzeItemState, UpdateItemState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateAnalyzeItemState, UpdateItemState);
    }

    /// <summary>
    /// isFinish：目标已在完成列表里
    /// </summary>
    public void InitItem(AnalyzeLogic vLogic, Tab_StrengthenBase vTargetBase, bool isFinish)
    {
        InitInspector();
        m_AnalyzeLogic = vLogic;
        m_TargetBase = vTargetBase;
        m_bIsFinish = isFinish;

        string strDesc = vLogic.GetCurRate(vTargetBase);
        UIManager.SetSprite(m_Icon, vTargetBase.Icon);
        UIManager.SetLabel(m_DescLabel, strDesc);
        UIManager.SetLabel(m_ProgressLabel, vLogic.StrProgress);
        UIManager.SetLabel(m_AttrLabel, GetAttrText(vTargetBase));
        RefreshState();
    }

    /// <summary>
    /// 可领取时显示领取特效
    /// </summary>
    public void SetLingQuEffet()
    {
        if (m_LingQuEffect == null)
        {
            return;
        }
        m_LingQuEffect.SetActive(m_TargetBase != null && CanGet());
    }

    private bool IsReceived()
    {
        // A target counts as received when its id appears in the pool's RealmAddAttributeID list.
        return m_TargetBase != null && GameManager.gameManager.PlayerDataPool.RealmAddAttributeID.Contains(m_TargetBase.ID);
    }

    private bool CanGet()
    {
        // Received always wins. Otherwise the row is claimable when the caller marked it finished
        // or the logic reports full progress.
        return !IsReceived() && (m_bIsFinish || (m_AnalyzeLogic != null && m_AnalyzeLogic.ProgressFull));
    }

    private void RefreshState()
    {
        bool bReceived = IsReceived();
        bool bCanGet = CanGet();
        m_ReceivedMark.SetActive(bReceived);
        m_GetBtn.SetActive(bCanGet);
        // Go shows only when the target is neither received nor claimable and the table names a
        // UI.
        m_GoBtn.SetActive(!bReceived && !bCanGet && m_TargetBase.UIID > 0);

        int nRank = bCanGet ? 1 : (bReceived ? 3 : 2);
        // For example, claimable with SortLevel 7 gives 100007, in progress gives 200007 and
        // received gives 300007. The rank dominates while SortLevel stays below 100000.
        m_nSortIndex = nRank * 100000 + m_TargetBase.SortLevel;
        SetLingQuEffet();
    }

    private void UpdateItemState(int nId)
    {
        // Every enabled row receives the event, and only the row whose target id matches redraws.
        if (m_TargetBase == null || m_TargetBase.ID != nId)
        {
            return;
        }
        RefreshState();
    }

    /// <summary>
    /// 属性奖励文字，-1 为空位
    /// </summary>
    private string GetAttrText(Tab_StrengthenBase vTargetBase)
    {
        StringBuilder builder = MyStrBuilder.Get();
        // Pairs ids and values by position and ignores the surplus of the longer list.
        int nCount = Mathf.Min(vTargetBase.AttrIdList.Count, vTargetBase.AttrValueList.Count);
        for (int i = 0; i < nCount; i++)
        {
            int nAttrId = vTargetBase.AttrIdList[i];
            // Any negative id is skipped.
            if (nAttrId < 0)
            {
                continue;
            }
            // Two spaces separate entries; none lead the text.
            if (builder.Length > 0)
            {
                builder.Append("  ");
            }
            builder.Append(UITool.GetFormatAttrName(nAttrId, true));
            builder.Append(UIManager.GetAttrValueTxt(vTargetBase.AttrValueList[i], (EPropertyType)nAttrId));
        }
        string strResult = builder.ToString();
        // The text is taken before the builder goes back to the pool.
        MyStrBuilder.Recycle(builder);
        return strResult;
    }

    /// <summary>
    /// 领取属性奖励
    /// </summary>
    public void GetBtnOnClick()
    {
        // Checks the state again, so a click on a stale button sends nothing.
        if (m_TargetBase == null || !CanGet())
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_CombatUpGetAttribute_Ask vMsg = new CG_CombatUpGetAttribute_Ask();
        vMsg.ID = m_TargetBase.ID;
        // Nothing here marks the row received. It changes only when RealmAddAttributeID holds the
        // id and RefreshState runs again.
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// 前往目标对应的界面
    /// </summary>
    public void GoBtnOnClick()
    {
        if (m_TargetBase == null || m_TargetBase.UIID <= 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.ShowUI(m_TargetBase.UIID);
    }
}
