using Garrevex;

/// <summary>
/// 已解锁的动作（按位）更新
/// </summary>
public class GC_UpdatePosesHandler
{
    public static void Execute(object msg)
    {
        GC_UpdatePoses vMsg = msg as GC_UpdatePoses;
        if (vMsg == null)
        {
            return;
        }
        // Same value the login data carries: one bit per unlocked pose.
        GameManager.gameManager.PlayerDataPool.Poses = vMsg.Poses;
    }
}
