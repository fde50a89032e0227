using Garrevex;

/// <summary>
/// 等级封印经验（经验祝福）: the blessing exp, level and stored exp go to PlayerData, and the
/// blessing panel redraws on Event_Blessing (exp, whether the level rose, the old level).
/// </summary>
public class GC_LevelSealExp_Handler
{
    public static void Execute(object msg)
    {
        GC_LevelSealExp vMsg = msg as GC_LevelSealExp;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        int nOldLevel = playerData.BlessingLevel;
        playerData.curBlessingExp = vMsg.Exp;
        playerData.BlessingLevel = vMsg.Level;
        playerData.BlessingExp = vMsg.StoreExp;
        CEventManager.Instance.FireEvent<long, bool, int>(EEventType.Event_Blessing, vMsg.Exp, vMsg.Level != nOldLevel, nOldLevel);
    }
}
