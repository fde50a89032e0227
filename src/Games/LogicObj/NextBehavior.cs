namespace Games.LogicObj
{
    /// <summary>
    /// What the main player does next once it can: a queued move, skill or target switch.
    /// Obj_MainPlayer.UpdateNextBehavior carries it out and sets it back to NONE.
    /// </summary>
    public enum NextBehavior
    {
        NONE,
        MOVE,
        SKILL,
        SWITCH,
    }
}
