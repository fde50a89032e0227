/*
 * Builds a boss tip string from the client dictionary and shows it. When a boss id is present, the
 * relife, popup and tip UIs are closed first, and the boss tips UI opens with the id, the tip and
 * a sound id. The tip is also posted to the current chat channel under a name looked up from
 * tables.
 */
using System;
using Garrevex;
using Object = UnityEngine.Object;

public class GC_BossTip_Handler
{
	public static void Execute(object msg)
	{
		GC_BossTip gcBossTip = msg as GC_BossTip;
		if (gcBossTip == null)
			return;
		gcBossTip.nIdString.ToString();
		string tipsStr = null;
		// Dividend is checked first, and its string takes both capital and dividend, so that path
		// also reads Capital.
		if(gcBossTip.DividendSpecified)
		{
			tipsStr = StrDictionary.GetClientDictionaryString_WithNameSex(gcBossTip.nIdString, gcBossTip.Capital.ToString(), gcBossTip.Dividend.ToString());
		}
		else if(gcBossTip.CapitalSpecified)
		{
			tipsStr = StrDictionary.GetClientDictionaryString_WithNameSex(gcBossTip.nIdString, gcBossTip.Capital.ToString());
		}
		else
		{
			tipsStr = StrDictionary.GetClientDictionaryString_WithNameSex(gcBossTip.nIdString);
		}
		// Only tip ids 101000 to 101003 map to sound ids 52071 to 52074; any other id leaves -1.
		int nSoundId = -1;
		if(gcBossTip.nIdString == 101000)
		{
			nSoundId = 52071;
		}
		else if(gcBossTip.nIdString == 101001)
		{
			nSoundId = 52072;
		}
		else if(gcBossTip.nIdString == 101002)
		{
			nSoundId = 52073;
		}
		else if(gcBossTip.nIdString == 101003)
		{
			nSoundId = 52074;
		}
		if(gcBossTip.nIdBossSpecified)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_CloseRelifeUI);
			//弹出的逻辑UI是针对副本Boss通关后点击复活保护触发的个性化需求
			gcBossTip.nIdBoss.ToString();
			UIManager.Instance().CloseAllPopUI();
			UIManager.CloseAllTipUI();
			UIManager.ShowUI((int)EUIID.UI_BOSS_TIPS, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_InitBossTips, gcBossTip.nIdBoss, tipsStr, nSoundId);
			});
		}
		Garrevex.EChannalType channelType = EChannalType.CURRENT;
		// With a positive BossRoleBaseId, the name comes from Tab_RoleBaseAttr. If that row is
		// missing, no chat line is added.
		if(gcBossTip.BossRoleBaseId > 0)
		{
			Tab_RoleBaseAttr tab_RoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(gcBossTip.BossRoleBaseId);
			if (tab_RoleBaseAttr != null)
			{
				GameManager.gameManager.ChatManager.AddLocalChat(channelType, tipsStr, tab_RoleBaseAttr.Name, null);
				return;
			}
		}
		else
		{
			// The default name is dictionary string 1672014. It is replaced by the model name when
			// both the fake object and its char model are found.
			string objName = StrDictionary.GetClientDictionaryString(1672014);
			if(gcBossTip.nIdBossSpecified)
			{
				Tab_FakeObject tab_FakeObject = DataInstance<Tab_FakeObject>.Instance.GetDataById(gcBossTip.nIdBoss);
				if(tab_FakeObject != null)
				{
					Tab_CharModel tab_CharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tab_FakeObject.CharModelId);
					if(tab_CharModel != null)
					{
						objName = tab_CharModel.Name;
					}
				}
			}
			GameManager.gameManager.ChatManager.AddLocalChat(channelType, tipsStr, objName, null);
		}
	}
}
