/*
 * Two logic types: LogicType_Puzzle zero, LogicType_PuzzleBranch one.
 */
namespace Games.GlobeDefine
{
    public enum ELogicType
    {
        LogicType_Puzzle = 0,
        LogicType_PuzzleBranch = 1,
    }
}
