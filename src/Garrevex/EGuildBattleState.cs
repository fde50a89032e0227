/*
 * TwoRoundEnd is 0, so an unset state reads as TwoRoundEnd and not Default.
 */
namespace Garrevex
{
    public enum EGuildBattleState
    {
        TwoRoundEnd = 0,
        ReadyBegin = 1,
        OneRound = 2,
        OneRoundEnd = 3,
        TwoRound = 4,
        Close = 5,
        Default = 6,
        NotBegin = 7,
    }
}
