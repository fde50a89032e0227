using UnityEngine;
using Garrevex;

/// <summary>
/// Player detail tip (PlayerDetail) opened from a chat line. For a robot sender it shows the name
/// and level carried by the chat line, and sits beside the line that was clicked.
/// </summary>
public class PlayerDetailLogic : ComponentBase
{
    public bool IsRobot { get; set; }

    private ChatInfo m_RobotInfo;
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;

    public override void Awake()
    {
        Transform nameTrans = transform.Find("Name");
        if (nameTrans != null)
        {
            m_NameLabel = nameTrans.GetComponent<UILabel>();
        }
        Transform levelTrans = transform.Find("Level");
        if (levelTrans != null)
        {
            m_LevelLabel = levelTrans.GetComponent<UILabel>();
        }
    }

    public void SetRobotInfo(ChatInfo info)
    {
        m_RobotInfo = info;
        if (info == null)
        {
            return;
        }
        if (m_NameLabel != null)
        {
            m_NameLabel.text = info.Name;
        }
        if (m_LevelLabel != null)
        {
            m_LevelLabel.text = info.Level.ToString();
        }
    }

    /// <summary>
    /// Moves the tip half its background width to the right or to the left of where it opened.
    /// </summary>
    public void UpdatePosition(bool bIsRight)
    {
        if (transform.childCount == 0)
        {
            return;
        }
        UISprite background = transform.GetChild(0).GetComponent<UISprite>();
        if (background == null)
        {
            return;
        }
        Vector3 localpos = transform.localPosition;
        if (bIsRight)
        {
            localpos.x += background.width / 2f;
        }
        else
        {
            localpos.x -= background.width / 2f;
        }
        transform.localPosition = localpos;
    }
}
