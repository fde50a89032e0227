/*
 * Runs a scrolling marquee for system shouts. Each frame, UpdateShoutMoving slides the label left
 * while ChatManager.IsSystemShout is set, and clears that flag once the label's right edge passes
 * the left bound. UpdateShoutMessage then takes the next cached shout, but only when no loading
 * screen is up and no system or player shout is active. It puts the shout at the right edge
 * through Clear and sets the flag again. That shared flag is what hands control between the two
 * steps. The ShowHideGongGao event, registered in Awake through OnEnable and removed in OnDisable,
 * toggles the banner.
 */
using Games;
using UnityEngine;

public class SystemShoutChatWindow : ComponentBase
{
    private GameObject m_Main;
    private UIPanel    m_Panel;
    private UILabel    m_Label;
    private float      m_LeftPosX;
    private bool       m_isOnShow;

    private AttributeList m_AttriList;
    private Transform     m_labelTr;
    private float         Speed = 90;

    private void InitAttr()
    {
        // The null check means repeated calls from Awake and ReSetShoutMessage bind the attribute
        // list only once.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_Main        = m_AttriList.m_lstGameObj[0];
            m_Panel       = m_AttriList.m_lstGameObj[1].GetComponent<UIPanel>();
            m_Label       = m_AttriList.m_lstLabel[0];
            m_labelTr     = m_Label.transform;
        }
    }

    /// <summary>
    /// 设置跑马灯内容
    /// </summary>
    /// <param name="msg"></param>
    public void ReSetShoutMessage(string msg)
    {
        InitAttr();
        // Clear moves the label back to the right edge and empties it before the new text is set,
        // so every shout starts just outside the view on the right.
        Clear();
        UIManager.SetLabel(m_Label, msg);
    }

    //获取表情名的开始位置
    private float GetEmotionPositionX(string text, string system)
    {
        // Measures the printed width of the text before the first occurrence of system, which
        // gives the x offset where that substring begins.
        int index = text.IndexOf(system);
        return NGUIText.CalculatePrintedSize(text.Substring(0, index)).x;
    }

    /// <summary>
    /// Example: for a panel 800 wide at x 0, the label starts at x 400 and counts as gone once its
    /// right edge is below -400.
    /// </summary>
    private void Clear()
    {
        //获取解剪区域的宽度
        float w = m_Panel.GetViewSize().x;
        //面板所在坐标点
        float x = m_Panel.transform.localPosition.x;
        // The label has fully left the view once its right edge passes x - w / 2, half a panel
        // width left of the panel origin.
        m_LeftPosX = x - w / 2;

        //文字向右偏移
        m_Label.transform.localPosition = new Vector3(w / 2 + x, 0, 0);
        m_Label.text                    = "";
    }

    #region Base

    public override void Awake()
    {
        InitAttr();
        OnEnable();

        Start();
        // A frame timer runs Update every frame, which is why scrolling is scaled by
        // Time.deltaTime.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    private void Start()
    {
        Clear();
    }

    public override void Update()
    {
        // Moving runs before fetching, so a shout that finishes in this frame frees the flag and
        // the next cached shout can start in the same frame.
        UpdateShoutMoving();
        UpdateShoutMessage();
    }

    #endregion

    /// <summary>
    /// 检查并弹出跑马灯消息
    /// </summary>
    private void UpdateShoutMessage()
    {
        if (LoadingWindow.IsLoading) return;

        if (ChatManager.IsSystemShout) return;
        if (ChatManager.IsPlayerShout) return;

        var content = ChatManager.GetSystemShoutCache();
        if (content == null)
        {
            return;
        }

        ReSetShoutMessage(content.Contents);
        ChatManager.IsSystemShout = true;
        m_isOnShow                = m_Main.activeSelf;
        // The content is recycled only after its text has been passed to the label.
        content.Recycle();
    }

    /// <summary>
    /// 更新跑马灯滚动
    /// </summary>
    private void UpdateShoutMoving()
    {
        if (!ChatManager.IsSystemShout)
        {
            return;
        }

        Vector3 position = m_labelTr.localPosition;
        // Example: at Speed 90 and 60 frames per second the label moves 1.5 units left per frame.
        position         = position + Vector3.left * Speed * Time.deltaTime;
        m_labelTr.localPosition = position;

        // Example: with m_LeftPosX at -400 and a label 300 wide, the shout ends once the label's x
        // drops below -700.
        if (position.x + m_Label.width < m_LeftPosX)
        {
            ChatManager.IsSystemShout = false;
            m_isOnShow                = m_Main.activeSelf;
        }
    }

    private ChatManager ChatManager
    {
        get
        {
            return GameManager.gameManager.ChatManager;
        }
    }

    #region 事件响应

    private void ShowHideGongGao(bool bShow)
    {
        // Only shows or hides the banner, as bShow asks, if it was active when the current shout
        // started or ended.
        if (!m_isOnShow)
            return;
        m_Main.SetActive(bShow);
    }

    #endregion

    #region Event 注册
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowHideGongGao, ShowHideGongGao);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowHideGongGao, ShowHideGongGao);
    }

    #endregion
}
