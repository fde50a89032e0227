using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// VIP page of the VIP main panel: the player's VIP level and experience towards the next level,
/// and the privileges of one VIP level (Tab_VIPPower), browsed with the previous and next buttons.
/// </summary>
public class VipUILogic : ComponentBase
{
    private UISlider m_ExpSlider;
    private UILabel m_LevelLabel;
    private UILabel m_ExpLabel;
    private UILabel m_ShowLevelLabel;
    private UILabel m_DescLabel;
    private UIButton m_PrevBtn;
    private UIButton m_NextBtn;

    //当前查看的VIP等级
    private int m_nShowLevel = -1;

    public override void Awake()
    {
        // Object 0 is the experience bar; labels 0 to 3 are the level, the experience, the shown
        // level and the privilege text; buttons 0 and 1 browse the levels.
        AttributeList attr = GetAttrList();
        m_ExpSlider = attr.m_lstGameObj[0].GetComponent<UISlider>();
        m_LevelLabel = attr.m_lstLabel[0];
        m_ExpLabel = attr.m_lstLabel[1];
        m_ShowLevelLabel = attr.m_lstLabel[2];
        m_DescLabel = attr.m_lstLabel[3];
        m_PrevBtn = attr.m_lstUIButton[0];
        m_NextBtn = attr.m_lstUIButton[1];
        m_PrevBtn.onClick.Add(new EventDelegate(OnPrevClick));
        m_NextBtn.onClick.Add(new EventDelegate(OnNextClick));
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVipUIPanel, UpdatePanel);
        m_nShowLevel = -1;
        UpdatePanel();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVipUIPanel, UpdatePanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdatePanel()
    {
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        m_LevelLabel.text = data.VipLvl.ToString();

        // The bar fills towards the next level's Exp; at the top level it stays full.
        Tab_VIPPower nextTab = DataInstance<Tab_VIPPower>.Instance.GetDataById(data.VipLvl + 1);
        if (nextTab != null && nextTab.Exp > 0)
        {
            m_ExpSlider.value = Mathf.Clamp01((float)data.VipExp / nextTab.Exp);
            m_ExpLabel.text = data.VipExp + "/" + nextTab.Exp;
        }
        else
        {
            m_ExpSlider.value = 1f;
            m_ExpLabel.text = data.VipExp.ToString();
        }

        // Opening the page shows the next level to reach, or the top level.
        if (m_nShowLevel < 0)
        {
            m_nShowLevel = nextTab != null ? nextTab.ID : data.VipLvl;
        }
        ShowLevel(m_nShowLevel);
    }

    private void ShowLevel(int nLevel)
    {
        Tab_VIPPower tab = DataInstance<Tab_VIPPower>.Instance.GetDataById(nLevel);
        if (tab == null)
        {
            return;
        }
        m_nShowLevel = nLevel;
        m_ShowLevelLabel.text = tab.VIPTitle;

        // A level's privileges are the dictionary strings StartStrID to EndStrID, one a line.
        StringBuilder sb = MyStrBuilder.Get();
        for (int nStrId = tab.StartStrID; nStrId >= 0 && nStrId <= tab.EndStrID; nStrId++)
        {
            if (sb.Length > 0)
            {
                sb.Append('\n');
            }
            sb.Append(StrDictionary.GetClientDictionaryString(nStrId));
        }
        string desc = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_DescLabel.text = desc;

        m_PrevBtn.gameObject.SetActive(DataInstance<Tab_VIPPower>.Instance.GetDataById(nLevel - 1) != null);
        m_NextBtn.gameObject.SetActive(DataInstance<Tab_VIPPower>.Instance.GetDataById(nLevel + 1) != null);
    }

    private void OnPrevClick()
    {
        ShowLevel(m_nShowLevel - 1);
    }

    private void OnNextClick()
    {
        ShowLevel(m_nShowLevel + 1);
    }
}
