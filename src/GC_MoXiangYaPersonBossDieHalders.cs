using Garrevex;

/// <summary>
/// The MoXiangYa personal bosses already killed; WorldBossData keeps the list for the boss views.
/// </summary>
public class GC_MoXiangYaPersonBossDieHalders
{
    public static void Execute(object msg)
    {
        GC_MoXiangYaBossDie vMsg = msg as GC_MoXiangYaBossDie;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.WorldBossData.InitMoXiangYaPersonBossDieList(vMsg.BossIdList);
    }
}
