using Garrevex;

/// <summary>
/// Shows a server notice in the notice popup (copy scene, ZhuQue or guild battle style, by
/// TipsType) and, when the server names a channel, adds it to that chat channel as well.
/// </summary>
public class GCTipsHandler
{
    public static void Execute(object msg)
    {
        GC_Tips packet = msg as GC_Tips;
        if (packet == null)
        {
            return;
        }

        string tipsStr = StrDictionary.GetServerDictionaryFormatString(packet.StrContent);
        if (string.IsNullOrEmpty(tipsStr))
        {
            return;
        }

        if (packet.ChannelIdSpecified && packet.ChannelId >= 0)
        {
            GameManager.gameManager.ChatManager.AddLocalChat((EChannalType)packet.ChannelId, tipsStr);
        }

        int tipsType = packet.TipsType;
        UIManager.ShowUI((int)EUIID.UI_BOSS_TIPS, delegate
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitSystemTips, tipsType, tipsStr);
        });
    }
}
