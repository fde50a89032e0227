/*
 * Replaces the whole war pet array data from a go-down reply, then refreshes the tactical left
 * panel, the war pet tab red point and the button red point.
 */
using Garrevex;

/// <summary>
/// 战宠阵位下阵返回：带回整个阵位数据
/// </summary>
public class GC_WarPetArrayGoDown_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetArrayGoDown_Ret vMsg = msg as GC_WarPetArrayGoDown_Ret;
        if (vMsg == null || !vMsg.WarPetArrayDataSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.SetWarPetArrayData(vMsg.WarPetArrayData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTacticalLeftPanel, true);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
