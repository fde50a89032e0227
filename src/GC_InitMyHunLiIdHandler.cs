using Garrevex;

/// <summary>
/// 我的婚礼: the id of the wedding the player holds, its applicants, its guests and the guest limit.
/// They go to PlayerData, where the guest management panel and the wedding scene chat read them.
/// </summary>
public class GC_InitMyHunLiIdHandler
{
    public static void Execute(object msg)
    {
        GC_InitMyHunLiId vMsg = msg as GC_InitMyHunLiId;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.MyHunLiId = vMsg.HunLiId;
        playerData.HunLiPeopleMaxNum = vMsg.MaxNum;
        playerData.MarryApplyList.Clear();
        playerData.MarryApplyList.AddRange(vMsg.ApplyList);
        playerData.MarryBinKeList.Clear();
        playerData.MarryBinKeList.AddRange(vMsg.BinKeList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryScene);
    }
}
