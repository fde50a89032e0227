using Garrevex;

/// <summary>
/// 元神获得经验
/// </summary>
public class GC_YuanShenGetExpHandler
{
    public static void Execute(object msg)
    {
        GC_YuanShenGetExp vMsg = msg as GC_YuanShenGetExp;
        if (vMsg == null)
        {
            return;
        }
        YuanShenData yuanShenData = GameManager.gameManager.PlayerDataPool.YuanShenData;
        yuanShenData.YuanShenExp += vMsg.Exp;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateExpLabel);
        // Like GC_GainExp with type 0: the per-minute counter takes the gain only while the
        // player has chosen to see yuan shen experience.
        if (vMsg.Type == 0 && PlayerPreferenceData.IsShowYuanShenExp)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowYuanShenExpByMinute, vMsg.Exp);
        }
    }
}
