using Garrevex;

/// <summary>
/// Answers the player's reply to the guild dinner question. A correct answer (result 0) closes the
/// question and answer strips in the guild chat and redraws the question label there.
/// </summary>
public class GC_AnswerGuildDinnerQuestion_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AnswerGuildDinnerQuestion_Ret packet = msg as GC_AnswerGuildDinnerQuestion_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshGuildDinnerQuestion);
    }
}
