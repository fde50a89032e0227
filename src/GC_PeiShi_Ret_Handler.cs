using Garrevex;

/// <summary>
/// Reply to CG_Peishi_Ask. OptType follows the request: 0 a new accessory (PeiShiUnit), 1 worn,
/// 2 taken off, 3 levelled up (PeiShiUnit). PeiShiDatacs updates its list and worn ids and fires
/// the accessory events.
/// </summary>
public class GC_PeiShi_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_PeiShi_Ret vMsg = msg as GC_PeiShi_Ret;
        if (vMsg == null)
        {
            return;
        }

        PeiShiDatacs peiShiData = GameManager.gameManager.PlayerDataPool.PeiShiData;
        switch (vMsg.OptType)
        {
            case 0:
                if (vMsg.PeiShiUnit != null)
                {
                    peiShiData.OnAddPeiShiUnit(vMsg.ID, vMsg.PeiShiUnit);
                }
                break;
            case 1:
                peiShiData.OnChangePeiShiUnit(vMsg.ID);
                break;
            case 2:
                peiShiData.OnDischargePeiShiUnit(vMsg.ID);
                break;
            case 3:
                if (vMsg.PeiShiUnit != null)
                {
                    peiShiData.UpdatePeiShiLevel(vMsg.ID, vMsg.PeiShiUnit);
                }
                break;
        }
    }
}
