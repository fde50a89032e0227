using Garrevex;

/// <summary>
/// 副本结束界面（胜利/失败）各分页的基类：PveCopyEndUI 按副本类型选出分页，
/// 用结束消息调用 Init，倒计时每秒刷新返回按钮的文字，倒计时结束或点击遮罩时离开。
/// </summary>
public class CopyEndBasePanel : ComponentBase
{
    /// <summary>
    /// 所属的副本结束界面，Init 时传入
    /// </summary>
    protected PveCopyEndUI m_parent;

    /// <summary>
    /// 奖励物品格子的显示设置（Utils.GetBitNumOfItemShowTypeList 的位掩码），分页在 Awake 中设定
    /// </summary>
    protected int avg;

    /// <summary>
    /// 用副本结束消息初始化分页
    /// </summary>
    public virtual void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;
    }

    /// <summary>
    /// 返回倒计时每秒刷新按钮文字
    /// </summary>
    public virtual void UpdateReturnBtnCountDownTxt(int counter)
    {
    }

    /// <summary>
    /// 返回倒计时结束
    /// </summary>
    public virtual void CountDownEnd()
    {
        MaskOnClck();
    }

    /// <summary>
    /// 点击遮罩离开：默认关闭结束界面
    /// </summary>
    public virtual void MaskOnClck()
    {
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
}
