using Garrevex;

/// <summary>
/// 帮会宴席答题：新题目或答题进度
/// </summary>
public class GC_SendGuildDinnerQuestionHandler
{
    public static void Execute(object msg)
    {
        GC_SendGuildDinnerQuestion vMsg = msg as GC_SendGuildDinnerQuestion;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.GuildDinnerQuestionId = vMsg.QuestionId;
        // ChatWindow shows the answer bar whenever a name is set, so an empty name is kept as null.
        playerData.GuildDinnerAnswerPlayerName = string.IsNullOrEmpty(vMsg.QuestionPlayerName) ? null : vMsg.QuestionPlayerName;
        playerData.GuildDinnerAnswerPlayerNum = vMsg.QuestionPlayerNum;
        // The chat window reads the expiry as DateTime ticks; the server sends milliseconds on the
        // same base as ServerTimeHelper.CurServerTime (DateTime ticks / 10000).
        playerData.GuildDinnerQuestionTime = vMsg.QuestionTime > 0 ? vMsg.QuestionTime * 10000 : 0;
        playerData.GuildDinnerQuestionState = vMsg.QuestionId > 0;
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshGuildDinnerQuestion);
    }
}
