using Garrevex;

/// <summary>
/// A ShenWen soul stone (Id) reached Level: JieSoulStoneData takes the level, and the soul stone
/// views refresh.
/// </summary>
public class GC_AddJieSoulStone_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_AddJieSoulStone_Ret vMsg = msg as GC_AddJieSoulStone_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.AddJieSoulStoneUnit(vMsg.Id, vMsg.Level);
        CEventManager.Instance.FireEvent(EEventType.Event_AddJieSoulStone);
    }
}
