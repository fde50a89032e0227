using Garrevex;

/// <summary>
/// LingGang training result: the new level and exp. LingGangTrainPanel plays the level-up when
/// the level changed, and otherwise only the exp gain.
/// </summary>
public class GC_LingGangLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LingGangLevelUp_Ret vMsg = msg as GC_LingGangLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }

        LingGangData lingGangData = GameManager.gameManager.PlayerDataPool.LingGangData;
        bool levelUp = vMsg.LingGangLevel != lingGangData.LingGangLevel;
        lingGangData.LingGangLevel = vMsg.LingGangLevel;
        lingGangData.LingGangExp = vMsg.LingGangExp;

        GameManager.gameManager.UpAndRedPointManager.CheckLingGangRedPoint();
        CEventManager.Instance.FireEvent(levelUp ? EEventType.Event_LingGangLevelUp : EEventType.Event_AddLingGangExp);
    }
}
