using Garrevex;

/// <summary>
/// 修改帮会宣言返回
/// </summary>
public class GC_SetGuildDesc_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SetGuildDesc_Ret vMsg = msg as GC_SetGuildDesc_Ret;
        if (vMsg == null)
        {
            return;
        }
        // Desc is optional in the reply: null means it was not returned, not that it was cleared.
        if (vMsg.DescSpecified)
        {
            GameManager.gameManager.GuildManager.SetGuildDesc(vMsg.Desc);
        }
    }
}
