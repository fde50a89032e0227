using Garrevex;

/// <summary>
/// 符文孔解锁（无字段：多开一个孔）
/// </summary>
public class GC_UnLockRuneHoleHandler
{
    public static void Execute(object msg)
    {
        GC_UnLockRuneHole vMsg = msg as GC_UnLockRuneHole;
        if (vMsg == null)
        {
            return;
        }
        RuneData runeData = GameManager.gameManager.PlayerDataPool.RuneData;
        int nOldCount = runeData.EquipedRuneList.Count;
        runeData.AddRuneHole();
        // The rune panel redraws the new slot (an empty hole) the way it does after an equip.
        if (runeData.EquipedRuneList.Count > nOldCount)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_RuneEquip, runeData.EquipedRuneList.Count - 1);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RuneUpdateRedPoint);
    }
}
