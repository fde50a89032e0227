using Garrevex;

/// <summary>
/// A LingBao went up a level: the unit replaces the stored one and LingBaoPanel plays the level-up.
/// </summary>
public class GC_LingBaoLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LingBaoLevelUp_Ret vMsg = msg as GC_LingBaoLevelUp_Ret;
        if (vMsg == null || vMsg.LevelUpUnit == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.LingBaoData.UpdateLingBaoUnit(vMsg.LevelUpUnit);
        GameManager.gameManager.UpAndRedPointManager.CheckLingBaoRedPoint();
        CEventManager.Instance.FireEvent<int>(EEventType.Event_LingBaoLevelUpSuccess, vMsg.LevelUpUnit.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint);
    }
}
