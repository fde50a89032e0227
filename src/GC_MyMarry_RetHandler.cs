using Garrevex;

/// <summary>
/// 我的婚礼返回: the answer is kept in PlayerData (like the proposal and divorce answers) for the
/// marriage views.
/// </summary>
public class GC_MyMarry_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MyMarry_Ret vMsg = msg as GC_MyMarry_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.MyMarryRetType = vMsg.Ret_Type;
    }
}
