using Garrevex;

/// <summary>
/// 角色的飞行状态，创建角色时由 GC_CREATE_PLAYER 填充（主角存在 PlayerData，其他玩家存在 Obj_Init_Data）
/// </summary>
public class FlyData
{
    private bool m_bIsFlying;

    /// <summary>
    /// 是否在飞行中
    /// </summary>
    public bool IsFlying
    {
        get { return m_bIsFlying; }
    }

    public void Init(GC_CREATE_PLAYER vData)
    {
        m_bIsFlying = vData != null && vData.isFlying;
    }
}
