/*
 * Tells MissionRoundManager to end the puzzle for the mission round id the server sends.
 */
using Garrevex;

/// <summary>
/// 推送答题结束
/// </summary>
public class GC_ShowPuzzleEndHandler
{
    public static void Execute(object msg)
    {
        GC_ShowPuzzleEnd vMsg = msg as GC_ShowPuzzleEnd;
        if (vMsg == null)
        {
            return;
        }
        MissionRoundManager.Instance.EndPuzzle(vMsg.MissionRoundConfigId);
    }
}
