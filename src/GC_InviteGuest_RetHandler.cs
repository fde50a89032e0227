using Garrevex;

/// <summary>
/// 邀请宾客返回: the answer is kept in PlayerData (like the proposal and divorce answers) for the
/// guest management panel.
/// </summary>
public class GC_InviteGuest_RetHandler
{
    public static void Execute(object msg)
    {
        GC_InviteGuest_Ret vMsg = msg as GC_InviteGuest_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.InviteGuestRetType = vMsg.Ret_Type;
    }
}
