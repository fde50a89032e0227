using Garrevex;

/// <summary>
/// 灵纲技能点数增加: Point is the new unspent total. The points gained also count into the
/// total; the skill page and the red points refresh.
/// </summary>
public class GC_AddLingGangSkillPoint_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AddLingGangSkillPoint vMsg = msg as GC_AddLingGangSkillPoint;
        if (vMsg == null)
        {
            return;
        }

        LingGangData lingGangData = GameManager.gameManager.PlayerDataPool.LingGangData;
        int nGain = vMsg.Point - lingGangData.UnUsePoint;
        if (nGain > 0)
        {
            lingGangData.TotlePoint += nGain;
        }
        lingGangData.UnUsePoint = vMsg.Point;
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangAccPageRefresh);
        GameManager.gameManager.UpAndRedPointManager.CheckLingGangRedPoint();
    }
}
