using Garrevex;

/// <summary>
/// The rune at Index (0-7 normal slots, 8 and 9 the special ones) reached Level.
/// </summary>
public class GC_LevelUpRune_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LevelUpRune_Ret vMsg = msg as GC_LevelUpRune_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.RuneData.SetRuneUnitLevel(vMsg.Index, vMsg.Level);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_RuneLevelUp, vMsg.Index);
        GameManager.gameManager.UpAndRedPointManager.CheckShenWen();
    }
}
