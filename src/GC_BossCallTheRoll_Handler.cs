/*
 * Builds a tip string from the client dictionary for a GC_BossCallTheRoll message, adding the user
 * name when one is present. The tip is posted to the current chat channel. The boss tips UI then
 * opens, and its callback fires Event_InitSystemTips with the tip.
 */
using Garrevex;


public class GC_BossCallTheRoll_Handler
{
	public static void Execute(object msg)
	{
		GC_BossCallTheRoll gcBossCallTheRoll = msg as GC_BossCallTheRoll;
		if (gcBossCallTheRoll == null)
			return;
		gcBossCallTheRoll.nIdString.ToString();
		string tipsStr = null;
		if(gcBossCallTheRoll.UserNameSpecified)
		{
			tipsStr = StrDictionary.GetClientDictionaryString_WithNameSex(gcBossCallTheRoll.nIdString, gcBossCallTheRoll.UserName);
		}
		else
		{
			tipsStr = StrDictionary.GetClientDictionaryString_WithNameSex(gcBossCallTheRoll.nIdString);
		}

		GameManager.gameManager.ChatManager.AddLocalChat(EChannalType.CURRENT, tipsStr, StrDictionary.GetClientDictionaryString(1672014), null);
		UIManager.ShowUI((int)EUIID.UI_BOSS_TIPS, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_InitSystemTips, 1, tipsStr);
		});
	}
}
