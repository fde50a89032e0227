using Games.LogicObj;
using Garrevex;

/// <summary>
/// 玩家身上显示守护（镖师）效果
/// </summary>
public class GC_ShowShouHuHandler
{
    public static void Execute(object msg)
    {
        GC_ShowShouHu vMsg = msg as GC_ShowShouHu;
        if (vMsg == null)
        {
            return;
        }
        Obj_OtherPlayer otherPlayer = ObjManager.GetInstance().FindObjCharacterInScene(vMsg.ObjId) as Obj_OtherPlayer;
        if (otherPlayer == null)
        {
            // Not created yet: the id waits in its init data, as GC_CREATE_PLAYER's ShouHuId does.
            Obj_Init_Data initData = ObjManager.Instance.GetInitDataFromShowingNpc(vMsg.ObjId);
            if (initData != null)
            {
                initData.m_nShouHuId = vMsg.ShouHuId;
            }
            return;
        }
        otherPlayer.ShowShouHu(vMsg.ShouHuId);
    }
}
