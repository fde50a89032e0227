/// <summary>
/// The player's ShenYu (神域) level, synced with the attributes; world boss refreshes and the ShenYu
/// panels compare against it.
/// </summary>
public class OtherWorldData
{
    public int ShenYuLevel { get; private set; }

    public void SetShenYuLevel(int level)
    {
        ShenYuLevel = level;
    }
}
