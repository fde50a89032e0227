namespace Games.Fellow
{
    /// <summary>
    /// The main player's fellow (companion) holder. PlayerData makes a fresh one each time it is
    /// cleaned up; nothing in this assembly reads or fills it yet, so it holds no data of its own.
    /// </summary>
    public class FellowContainer
    {
        public FellowContainer()
        {
        }
    }
}
