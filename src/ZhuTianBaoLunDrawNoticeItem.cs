using System;
using Garrevex;

/// <summary>
/// One line of the ZhuTianBaoLun draw record: the player, the multiple hit and the amount won,
/// with the time of the draw. NoticeTime is server time in milliseconds.
/// AttributeList: labels 0 player name, 1 multiple, 2 amount, 3 time.
/// </summary>
public class ZhuTianBaoLunDrawNoticeItem : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_MulLabel;
    private UILabel m_NumLabel;
    private UILabel m_TimeLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_MulLabel = attrList.m_lstLabel[1];
        m_NumLabel = attrList.m_lstLabel[2];
        m_TimeLabel = attrList.m_lstLabel[3];
    }

    public void InitNotice(BaoLunDrawNotice notice)
    {
        ProcessInit();
        if (notice == null)
        {
            return;
        }
        UIManager.SetLabel(m_NameLabel, notice.UserName);
        UIManager.SetLabel(m_MulLabel, "x" + notice.MulNum);
        UIManager.SetLabel(m_NumLabel, notice.MoneyNum.ToString());
        DateTime time = new DateTime(notice.NoticeTime * TimeSpan.TicksPerMillisecond);
        UIManager.SetLabel(m_TimeLabel, time.ToString("MM-dd HH:mm"));
    }
}
