/*
 * Shows one buff icon with a fill sprite that follows the remaining time. Init sets the icon and
 * records the starting left time, and each timed Update sets fillAmount to the current left time
 * over that starting value.
 */
using UnityEngine;
using Garrevex;
using Games.ImpactModle;

public class ImpactItem : ComponentBase
{
    public Games.ImpactModle.ClientImpactInfo m_ImpactInfo { get; set; }
    public UISprite m_ImpactIcon;
    public UISprite m_ImpactTime;
    public string m_Time { get; set; }
    public float m_AllTime { get; set; }

    /// <summary>
    /// Reads through m_ImpactInfo, so Init must have run first.
    /// </summary>
    public int m_ImpactID
    {
        get { return m_ImpactInfo.ImpactId; }
    }

    public override void Awake()
    {
        m_ImpactIcon = transform.Find("Icon").GetComponent<UISprite>();
        m_ImpactTime = transform.Find("Time").GetComponent<UISprite>();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        UpdateTime();
    }

    public void Init(ClientImpactInfo nImpactInfo)
    {
        m_ImpactInfo = nImpactInfo;
        Tab_Impact data = DataInstance<Tab_Impact>.Instance.GetDataById(nImpactInfo.ImpactId);
        if (data == null)
        {
            return;
        }
        UIManager.SetSkillIcon(m_ImpactIcon, data.BuffIcon);
        // m_Time holds either fixed text or the left time as a number string; only the numeric
        // case makes UpdateTime move the fill.
        if (data.ShowType > 0)
        {
            m_Time = GetForeverString(data.ShowType);
        }
        else if (nImpactInfo.Duration < 0)
        {
            m_Time = StrDictionary.GetClientDictionaryString(1672027);
        }
        else
        {
            m_Time = nImpactInfo.GetLeftTime().ToString();
            m_AllTime = nImpactInfo.GetLeftTime();
        }

        float time = 0;
        // Non-numeric text means a fixed or permanent buff, so the fill is shown full.
        if(!float.TryParse(m_Time,out time))//非数字
        {
            m_ImpactTime.fillAmount = 1;
        }
    }

    string GetForeverString(int nType)
    {
        switch (nType)
        {
            case 1:
                return StrDictionary.GetClientDictionaryString(1672055);
            case 2:
                return StrDictionary.GetClientDictionaryString(1672056);
            default:
                return "";
        }
    }

    void UpdateTime()
    {
        if (m_ImpactInfo == null)
        {
            return;
        }
        if (m_ImpactInfo.Duration < 0)
        {
            return;
        }

        float shownTime;
        if (!float.TryParse(m_Time, out shownTime))
        {
            return;
        }

        float time = m_ImpactInfo.GetLeftTime();
        // Ratio of current to starting left time, so 2500 of 10000 gives 0.25.
        m_ImpactTime.fillAmount = time / m_AllTime;
    }
}
