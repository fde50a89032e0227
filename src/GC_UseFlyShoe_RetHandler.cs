using Garrevex;

/// <summary>
/// Reply to CG_UseFlyShoe_Ask, echoing its type and bind id; both are kept in PlayerData for the
/// fly-shoe use that asked.
/// </summary>
public class GC_UseFlyShoe_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UseFlyShoe_Ret vMsg = msg as GC_UseFlyShoe_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.FlyShoeRetType = vMsg.Type;
        playerData.FlyShoeBindId = vMsg.BindIdSpecified ? vMsg.BindId : -1;
    }
}
