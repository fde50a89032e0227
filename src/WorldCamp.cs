/// <summary>
/// The player's PVP camp (PlayerData.m_PvpCamp, sent as PvpCamp by the server).
/// </summary>
public enum WorldCamp
{
    // Second camp after camp A (0); the camp a new player starts in.
    WorldCampB = 1,
}
