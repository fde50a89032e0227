// TypeList
// 1671001~1671999

using Garrevex;
using UnityEngine;

/// <summary>
/// Window holding two gift panels and a shared countdown to ServerCfg.XianShiQiangGouEndTime. It
/// also drives each panel's limit refresh.
/// </summary>
public class XianShiQiangGouUI : ComponentBase
{
    XianShiQiangGouGift m_Gift1 = null;
    XianShiQiangGouGift m_Gift2 = null;
    UILabel m_TimeLabel = null;

    void InitAttr()
    {
        AttributeList list = this.gameObject.GetComponent<AttributeList>();
        m_TimeLabel = list.m_lstLabel[0];
        // Each gift object gets its panel component here; the panel's own Awake then reads its
        // slot index from that object's AttributeList.
        m_Gift1 = CheckAndAddComp<XianShiQiangGouGift>(list.m_lstGameObj[0], true, null);
        m_Gift2 = CheckAndAddComp<XianShiQiangGouGift>(list.m_lstGameObj[1], true, null);

        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
    }

    public override void Awake()
    {
        InitAttr();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Starts at -1 so the first Update always writes the label. After that, the text changes only
    /// when the seconds component changes.
    /// </summary>
    int m_lastSecond = -1;
    public override void Update()
    {
        var nowTimeSpan = GameManager.gameManager.ServerCfg.XianShiQiangGouEndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != nowTimeSpan.Seconds)
        {
            // Only the two largest non-zero units are shown. For example, 2 days 5 hours 30
            // minutes gives "2" + Day + "5" + Hour. A span with no positive days, hours, minutes
            // or seconds, including a negative one, shows dictionary entry 1671001.
            if (nowTimeSpan.Days > 0)
            {
                m_TimeLabel.text = nowTimeSpan.Days.ToString() + Utils.Day + nowTimeSpan.Hours.ToString() + Utils.Hour;
            }
            else if (nowTimeSpan.Hours > 0)
            {
                m_TimeLabel.text = nowTimeSpan.Hours.ToString() + Utils.Hour + nowTimeSpan.Minutes.ToString() + Utils.Minute;
            }
            else if (nowTimeSpan.Minutes > 0)
            {
                m_TimeLabel.text = nowTimeSpan.Minutes.ToString() + Utils.Minute + nowTimeSpan.Seconds.ToString() + Utils.Second;
            }
            else if (nowTimeSpan.Seconds > 0)
            {
                m_TimeLabel.text = nowTimeSpan.Seconds.ToString() + Utils.Second;
            }
            else
            {
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1671001);
            }
            m_lastSecond = nowTimeSpan.Seconds;
        }
        // Limits are refreshed on every call, not only when the displayed second changes, so a
        // counter bumped by UpdateBtn appears at once.
        m_Gift1.UpdateLimitNum();
        m_Gift2.UpdateLimitNum();
    }

    void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.XianShiQiangGouUI, true, false, null);
    }
}
