/*
 * Stores a realm practice id and level in RealmData, then fires the panel update event with the
 * same two values.
 */
using Garrevex;

public class GC_RealmPracticeHandler
{
    public static void Execute(object msg)
    {
        GC_RealmPractice ret = msg as GC_RealmPractice;
        if (ret == null) return;

        GameManager.gameManager.PlayerDataPool.RealmData.UpdateRealmPracticeData(ret.RealmPracticeId, ret.RealmPracticeLevel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealmPracticePanel, ret.RealmPracticeId, ret.RealmPracticeLevel);
    }
}
