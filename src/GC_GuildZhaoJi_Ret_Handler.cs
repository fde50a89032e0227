using Garrevex;

/// <summary>
/// 战盟召集: a guild member (his position, guid, school, level, vip, name, scene and place) calls the
/// guild to him. The call is kept in PlayerData, where the call entry of the bottom bar reads it
/// to take the player there.
/// </summary>
public class GC_GuildZhaoJi_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_GuildZhaoJi_Ret vMsg = msg as GC_GuildZhaoJi_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.GuildZhaoJiInfo = vMsg;
    }
}
