using Garrevex;

/// <summary>
/// The strengthen level and exp of one artifact slot; GuShenLevelUpTip plays the level-up.
/// </summary>
class GC_OldGodItemLevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_OldGodItemLevelUp_Ret vMsg = msg as GC_OldGodItemLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.OnGuShenItemLevelUp(vMsg);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent<GC_OldGodItemLevelUp_Ret>(EEventType.Event_GuShenLevelUpSuccess, vMsg);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
    }
}
