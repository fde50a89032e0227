using Garrevex;

/// <summary>
/// 魂力解锁：带回完整的魂力数据
/// </summary>
public class GC_UnlockingSoulPowerHandler
{
    public static void Execute(object msg)
    {
        GC_UnlockingSoulPower vMsg = msg as GC_UnlockingSoulPower;
        if (vMsg == null || !vMsg.SoulPowerDataSpecified)
        {
            return;
        }
        // The whole record replaces the one the soul power tips and red points read.
        GameManager.gameManager.PlayerDataPool.SoulPowerData.m_WELTATROSoulPowerData = vMsg.SoulPowerData;
        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
