using Garrevex;

/// <summary>
/// The LingGang system opened with its starting level and step.
/// </summary>
public class GC_LingGangSystemOpenHandler
{
    public static void Execute(object msg)
    {
        GC_LingGangSystemOpen vMsg = msg as GC_LingGangSystemOpen;
        if (vMsg == null)
        {
            return;
        }

        LingGangData lingGangData = GameManager.gameManager.PlayerDataPool.LingGangData;
        lingGangData.LingGangLevel = vMsg.LingGangLevel;
        lingGangData.LingGangStepLevel = vMsg.LingGangStepLevel;
        GameManager.gameManager.UpAndRedPointManager.CheckLingGangRedPoint();
    }
}
