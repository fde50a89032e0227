using Garrevex;

/// <summary>
/// 战宠阵位升级/升阶返回
/// </summary>
public class GC_WarPetArrayLevelUp_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetArrayLevelUp_Ret vMsg = msg as GC_WarPetArrayLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }
        // Level, exp and the pets placed on the array, the same fields as WELTATROWarPetArrayData.
        GameManager.gameManager.PlayerDataPool.WarPetData.SetWarPetArray(vMsg.ArrayLevel, vMsg.ArrayExp, vMsg.ArrayList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTacticalLeftPanel, !vMsg.IsShengJie);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
