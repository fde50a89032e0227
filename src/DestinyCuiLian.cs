/*
 * Shows one forge slot of the destiny detail page, filled by the page through its setters. Every
 * public setter calls InitInspector first, so the slot works whether Awake or a setter runs first.
 * SetSelectId clears the previous state, then one of SetAlreadyUnLock, SetUnLockState or
 * SetProgress sets the lock, the skill icon and the bar together with the two unlock flags. A
 * click hands the id, the index and those flags to TipsManager, whose tip does the unlocking.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 天命详情页里的一个命源（打造）格子：名称、底图和图标、打造进度、解锁状态和红点；
/// 点击弹出该命源的提示（由提示里的按钮去培元）。
/// </summary>
public class DestinyCuiLian : ComponentBase
{
    private UISprite m_BgSprite;
    private UISprite m_IconSprite;
    private UILabel m_NameLabel;
    private UIProgressBar m_Progress;
    private GameObject m_LockObj;
    private GameObject m_RedPoint;
    private Transform m_StarRoot;
    private UISprite m_SkillIcon;
    private bool m_bInited;

    private int m_SelectId = -1;
    private int m_Index;
    private bool m_bIsUnLock;
    private bool m_bCanUnLock;

    /// <summary>
    /// 已允许解锁（已播放过解锁特效），由界面设置
    /// </summary>
    public bool AllowUnLock { get; set; }

    /// <summary>
    /// AttributeList：0 底图，1 图标，2 名称，3 进度条，4 锁，5 红点，6 星级根节点，7 已解锁的技能图标，
    /// 按钮 0 为格子本身
    /// </summary>
    private void InitInspector()
    {
        // Awake and every setter call this, so the guard keeps the attribute lookups and the click
        // binding to a single run.
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        AttributeList attrList = GetAttrList();
        m_BgSprite = attrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_IconSprite = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_NameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_Progress = attrList.m_lstGameObj[3].GetComponent<UIProgressBar>();
        m_LockObj = attrList.m_lstGameObj[4];
        m_RedPoint = attrList.m_lstGameObj[5];
        m_StarRoot = attrList.m_lstGameObj[6].transform;
        m_SkillIcon = attrList.m_lstGameObj[7].GetComponent<UISprite>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkillBtnClick));
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// 第 nIndex 个命源显示 nIndex + 1 颗星
    /// </summary>
    public void SetStar(int nIndex)
    {
        InitInspector();
        m_Index = nIndex;
        for (int i = 0; i < m_StarRoot.childCount; i++)
        {
            // The test i <= nIndex lights children 0 to nIndex, so index 2 shows three stars if
            // the root has at least three children.
            m_StarRoot.GetChild(i).gameObject.SetActive(i <= nIndex);
        }
    }

    public void SetName(string strName)
    {
        InitInspector();
        UIManager.SetLabel(m_NameLabel, strName);
    }

    public void SetSprite(string strBg, string strIcon)
    {
        InitInspector();
        UIManager.SetSprite(m_BgSprite, strBg);
        UIManager.SetSprite(m_IconSprite, strIcon);
    }

    /// <summary>
    /// 记下当前天命 id 和格子序号，并清掉上一次的状态
    /// </summary>
    public void SetSelectId(int nSelectId, int nIndex)
    {
        InitInspector();
        // AllowUnLock survives a refresh of the same destiny and is cleared only when the slot
        // moves to another id.
        if (m_SelectId != nSelectId)
        {
            AllowUnLock = false;
        }
        m_SelectId = nSelectId;
        m_Index = nIndex;
        // The slot falls back to neither unlocked nor unlockable with no red point, until a state
        // setter or ShowRedPoint runs again.
        m_bIsUnLock = false;
        m_bCanUnLock = false;
        m_RedPoint.SetActive(false);
    }

    /// <summary>
    /// 已解锁：显示解锁的被动技能图标
    /// </summary>
    public void SetAlreadyUnLock(string strSkillIcon)
    {
        InitInspector();
        m_bIsUnLock = true;
        m_bCanUnLock = false;
        m_LockObj.SetActive(false);
        m_SkillIcon.gameObject.SetActive(true);
        UIManager.SetSprite(m_SkillIcon, strSkillIcon);
        // An unlocked slot always shows a full bar.
        SetProgressValue(1f);
    }

    /// <summary>
    /// 打造点数已够，可以解锁
    /// </summary>
    public void SetUnLockState()
    {
        InitInspector();
        m_bIsUnLock = false;
        m_bCanUnLock = true;
        m_LockObj.SetActive(true);
        m_SkillIcon.gameObject.SetActive(false);
        SetProgressValue(1f);
    }

    /// <summary>
    /// 打造点数还不够：显示进度
    /// </summary>
    public void SetProgress(float fProgress)
    {
        InitInspector();
        m_bIsUnLock = false;
        m_bCanUnLock = false;
        m_LockObj.SetActive(true);
        m_SkillIcon.gameObject.SetActive(false);
        SetProgressValue(fProgress);
    }

    public void ShowRedPoint()
    {
        InitInspector();
        m_RedPoint.SetActive(true);
    }

    private void SetProgressValue(float fValue)
    {
        if (m_Progress != null)
        {
            // Out-of-range values are clamped, so 1.3 shows as full and -0.2 as empty.
            m_Progress.value = Mathf.Clamp01(fValue);
        }
    }

    /// <summary>
    /// 弹出该命源的提示，提示里可以培元解锁
    /// </summary>
    public void OnSkillBtnClick()
    {
        // The id stays -1 until SetSelectId runs, so a click before setup does nothing.
        if (m_SelectId < 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The tip is placed in the first UIRoot's local space, so the slot's world position is
        // converted into it.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        Singleton<TipsManager>.Instance.ShowDestinyTemperTips(pos, m_SelectId, m_Index, m_bCanUnLock, m_bIsUnLock);
    }
}
