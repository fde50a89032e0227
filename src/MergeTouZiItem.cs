using Garrevex;
using UnityEngine;

/// <summary>
/// One daily reward row of the server-merge investment plan: its name and yuan bao amount, and the
/// claim, not-yet and claimed states from the plan panel's GetStage (1 claimed, 2 claimable today,
/// 3 not reachable, 4 missed).
/// </summary>
public class MergeTouZiItem : ComponentBase
{
    /// <summary>
    /// Opening the merge plan is CG_YueKa_Ask type 11 (the month card's open, 1, plus 10); the claim
    /// of a day follows the month card's claim (2, with the row id in nTimes) the same way.
    /// </summary>
    private const int AskType_MergeTouZiClaim = 12;

    private Tab_MergeTouZi m_Data;
    private UILabel m_NameLabel;
    private UILabel m_MoneyNum;
    private GameObject m_LingQuBtn;
    private GameObject m_NoLingQuBtn;
    private GameObject m_YiLingQuBtn;

    public override void Awake()
    {
        m_NameLabel = FindLabel("Name");
        m_MoneyNum = FindLabel("MoneyNum");
        m_LingQuBtn = FindObj("LingQuBtn");
        m_NoLingQuBtn = FindObj("NoLingQuBtn");
        m_YiLingQuBtn = FindObj("YiLingQuBtn");
        if (m_LingQuBtn != null)
        {
            UIEventListener.Get(m_LingQuBtn).onClick = LingQuBtnOnClick;
        }
    }

    public void Init(Tab_MergeTouZi vData)
    {
        m_Data = vData;
        if (vData == null)
        {
            return;
        }
        if (m_NameLabel != null)
        {
            m_NameLabel.text = vData.Name;
        }
        if (m_MoneyNum != null)
        {
            m_MoneyNum.text = vData.MoneyNum.ToString();
        }
        int stage = GetStage();
        SetActive(m_LingQuBtn, stage == 2);
        SetActive(m_YiLingQuBtn, stage == 1);
        SetActive(m_NoLingQuBtn, stage != 1 && stage != 2);
    }

    private int GetStage()
    {
        Transform parent = transform.parent;
        while (parent != null)
        {
            MergeYuanBaoTouZi panel = ComponentFactory.Inst.GetComponent<MergeYuanBaoTouZi>(parent.gameObject);
            if (panel != null)
            {
                return panel.GetStage(m_Data);
            }
            parent = parent.parent;
        }
        return 3;
    }

    private void LingQuBtnOnClick(GameObject vObj)
    {
        if (m_Data == null || GetStage() != 2)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_YueKa_Ask req = new CG_YueKa_Ask();
        req.AskType = AskType_MergeTouZiClaim;
        req.nTimes = m_Data.ID;
        NetworkSystem.Instance.SendMessage(req);
    }

    private UILabel FindLabel(string strPath)
    {
        Transform trans = transform.Find(strPath);
        return trans != null ? trans.GetComponent<UILabel>() : null;
    }

    private GameObject FindObj(string strPath)
    {
        Transform trans = transform.Find(strPath);
        return trans != null ? trans.gameObject : null;
    }

    private static void SetActive(GameObject go, bool bActive)
    {
        if (go != null)
        {
            go.SetActive(bActive);
        }
    }
}
