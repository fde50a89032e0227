using System.Collections.Generic;

/// <summary>
/// 答题活动: the state of the question activity as the server syncs it (current question, stage,
/// count, timers), the player's correct answers and gains, and how many players chose each answer.
/// QuestionId is -1 while there is no current question.
/// </summary>
public class QuestionManager
{
    public int QuestionId = -1;
    public int QuestionNum;
    public int QuestionStage;
    public long LastQuestionChangeTime;
    public long LastBackwordTime;

    public int CorrectAnswerNum;
    public long GainScore;
    public long GainMoney;
    public long GainExp;

    // How many players chose each answer of the current question (answer 1 first).
    private readonly List<int> m_AnswerNumList = new List<int>();

    public void RefreshAnswerNum(List<int> vAnswerNum)
    {
        m_AnswerNumList.Clear();
        if (vAnswerNum != null)
            m_AnswerNumList.AddRange(vAnswerNum);
    }
}
