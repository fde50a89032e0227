using Garrevex;

/// <summary>
/// 冠军帮会帮主形象同步
/// </summary>
public class GC_SyncChampionAvatarHandler
{
    public static void Execute(object msg)
    {
        GC_SyncChampionAvatar vMsg = msg as GC_SyncChampionAvatar;
        if (vMsg == null)
        {
            return;
        }
        // Null when there is no champion; kept next to the bless info that names the champion.
        GameManager.gameManager.GuildManager.ChampionLeaderAvatar = vMsg.LeaderInfoSpecified ? vMsg.LeaderInfo : null;
    }
}
