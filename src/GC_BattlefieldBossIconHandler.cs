using Garrevex;

/// <summary>
/// Whether the battlefield (qing xuan) boss icon shows: kept on the battlefield data with the
/// rest of the battlefield state.
/// </summary>
public class GC_BattlefieldBossIconHandler
{
    public static void Execute(object msg)
    {
        GC_BattlefieldBossIcon vMsg = msg as GC_BattlefieldBossIcon;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.CSQingXuanData.BossIconState = vMsg.IconState;
    }
}
