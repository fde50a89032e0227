/*
 * Copies the server's answer-activity progress into QuestionManagers. It computes the score gained
 * since the last sync, fires it with Event_UpdateQuestionStage, and logs the new score in
 * development or editor builds.
 */
using Garrevex;
public class GC_SynActivityQuestionDataHandler
{
    public static void Execute(object msg)
    {
        GC_SynActivityQuestionData serverMsg = msg as GC_SynActivityQuestionData;
        if (serverMsg == null)
        {
            return;
        }

        // Remains 0 when the score stayed the same or fell.
        int addScore = 0;
        GameManager.gameManager.QuestionManagers.CorrectAnswerNum = serverMsg.CorrectAnswerNum;
        GameManager.gameManager.QuestionManagers.GainMoney = serverMsg.GainMoney;
        GameManager.gameManager.QuestionManagers.GainExp = serverMsg.GainExp;
        GameManager.gameManager.QuestionManagers.LastQuestionChangeTime = serverMsg.LastQuestionChangeTime;
        GameManager.gameManager.QuestionManagers.QuestionNum = serverMsg.QuestionNum;
        GameManager.gameManager.QuestionManagers.QuestionStage = serverMsg.QuestionStage;
        GameManager.gameManager.QuestionManagers.QuestionId = serverMsg.QuestionId;

        // Must run before GainScore is overwritten below. For example, a stored 40 and an incoming
        // 55 give addScore 15.
        if (serverMsg.GainScore > GameManager.gameManager.QuestionManagers.GainScore)
        {
            addScore = serverMsg.GainScore - (int)GameManager.gameManager.QuestionManagers.GainScore;
        }

        GameManager.gameManager.QuestionManagers.GainScore = serverMsg.GainScore;
        GameManager.gameManager.QuestionManagers.RefreshAnswerNum(serverMsg.AnswerNum);
        GameManager.gameManager.QuestionManagers.LastBackwordTime = serverMsg.LastBackwordTime;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuestionStage, addScore);
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            LogModule.DebugLog("UpdateQuestion! :" + serverMsg.GainScore.ToString());
        }
    }
}
