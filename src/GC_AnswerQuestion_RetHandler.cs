/*
 * Fires Event_QuestionSuc with the answer id when the server reports a correct answer. Wrong
 * answers produce no event.
 */
using Garrevex;

public class GC_AnswerQuestion_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AnswerQuestion_Ret serverMsg = msg as GC_AnswerQuestion_Ret;
        if (serverMsg == null)
        {
            return;
        }

        if (serverMsg.IsSuc)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_QuestionSuc, serverMsg.AnswerId);
        }

    }
}
