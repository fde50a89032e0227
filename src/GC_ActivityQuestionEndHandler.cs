/*
 * Stores the end-of-activity score, money and experience in QuestionManagers. It then fires the
 * question-end event with the rank, so listeners can read the stored rewards.
 */
using Garrevex;

public class GC_ActivityQuestionEndHandler
{
    public static void Execute(object msg)
    {
        GC_ActivityQuestionEnd serverMsg = msg as GC_ActivityQuestionEnd;
        if (serverMsg == null)
        {
            return;
        }
        GameManager.gameManager.QuestionManagers.GainScore = serverMsg.GainScore;
        GameManager.gameManager.QuestionManagers.GainMoney = serverMsg.GainMoney;
        GameManager.gameManager.QuestionManagers.GainExp = serverMsg.GainExp;
        CEventManager.Instance.FireEvent(EEventType.Event_QuestionEnd,serverMsg.RankPer);  
    }
}
