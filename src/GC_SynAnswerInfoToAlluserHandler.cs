/*
 * Builds a line naming who answered with which answer and sends it through Event_UpdateAnswerInfo.
 * It does nothing while QuestionId is -1 or the question row is missing.
 */
using Garrevex;

public class GC_SynAnswerInfoToAlluserHandler
{
    public static void Execute(object msg)
    {
        GC_SynAnswerInfoToAlluser serverMsg = msg as GC_SynAnswerInfoToAlluser;
        if (serverMsg == null)
        {
            return;
        }

        int questionId = GameManager.gameManager.QuestionManagers.QuestionId;
        if (questionId == -1)
            return;
        Tab_ActivityQuestionBase t_ActivityQuestionBase = DataInstance<Tab_ActivityQuestionBase>.Instance.GetDataById(questionId);
        if (t_ActivityQuestionBase != null)
        {
            // AnswerId counts from 1, so answer 1 reads AnswerList[0].
            string answerText =  StrDictionary.GetClientDictionaryString_WithNameSex(t_ActivityQuestionBase.AnswerList[serverMsg.AnswerId - 1]);
            string answerInfo = StrDictionary.GetClientDictionaryString_WithNameSex(90007, serverMsg.AnswerUser, answerText);
            CEventManager.Instance.FireEvent<string>(EEventType.Event_UpdateAnswerInfo, answerInfo);
        }
    }
}
