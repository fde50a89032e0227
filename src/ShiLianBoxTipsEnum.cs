/// <summary>
/// Twelve named constants numbered 0 through 11 in declaration order, with no gaps or repeats.
/// </summary>
public enum ShiLianBoxTipsEnum
{
    MovePanel = 0,
    CountDownPanel = 1,
    Jindu = 2,
    m_Copyscene = 3,
    m_LeftEffect = 4,
    m_BgEff = 5,
    m_JinDuEff = 6,
    m_DaoShu = 7,
    MoveCountDonw = 8,
    MoveInfoLabel = 9,
    NoMoveInfoLabel = 10,
    NoMoveCountDonw = 11,
}
