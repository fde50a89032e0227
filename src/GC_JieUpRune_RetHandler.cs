using Garrevex;

/// <summary>
/// The rune at Index reached rank Jie; the bag runes in DelRuneList were used up. The panel shares
/// the level-up refresh (same index space).
/// </summary>
public class GC_JieUpRune_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JieUpRune_Ret vMsg = msg as GC_JieUpRune_Ret;
        if (vMsg == null)
        {
            return;
        }

        RuneData runeData = GameManager.gameManager.PlayerDataPool.RuneData;
        if (vMsg.DelRuneList != null && vMsg.DelRuneList.Count > 0)
        {
            runeData.RemoveRuneUnit(vMsg.DelRuneList);
        }
        runeData.SetRuneUnitJie(vMsg.Index, vMsg.Jie);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_RuneLevelUp, vMsg.Index);
        GameManager.gameManager.UpAndRedPointManager.CheckShenWen();
    }
}
