using Garrevex;

/// <summary>
/// 推送下一个问题（任务答题）
/// </summary>
public class GC_ShowPuzzleNextHandler
{
    public static void Execute(object msg)
    {
        GC_ShowPuzzleNext vMsg = msg as GC_ShowPuzzleNext;
        if (vMsg == null)
        {
            return;
        }
        // The question comes from the mission (MissionRoundManager.GetPuzzleId); the round id
        // keys the right-answer, money and exp counters shown beside it.
        MissionRoundManager.Instance.SetCurPuzzle(vMsg.MissionRoundConfigId, vMsg.MissionId);
    }
}
