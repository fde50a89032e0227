/*
 * Applies a ZhuanJing operation reply. A unit upgrade updates one entry, an unload-all empties the
 * list, and any other Type changes nothing. The ZhuanJing red-point check runs for every reply.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_ZhuanJingOpt_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ZhuanJingOpt_Ret packet = msg as GC_ZhuanJingOpt_Ret;

        if (packet == null)
            return;

        switch (packet.Type)
        {
            case (int)ESMDZhuanJingOptType.SMDZJOT_UpgradeUnit:
                {
                    // The upgraded unit is stored first, then passed to listeners as the event
                    // argument.
                    GameManager.gameManager.PlayerDataPool.XingHunData.UpdateZhuanJingUnit(packet.ZhuanJingUnit);

                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateZhuanJingItem, packet.ZhuanJingUnit);
                }
                break;
            case (int)ESMDZhuanJingOptType.SMDZJOT_UnloadAll:
                {
                    // The list is cleared before the reset event so listeners see it empty, and
                    // tip 1662498 is shown afterwards.
                    GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanJingList.Clear();
                    CEventManager.Instance.FireEvent(EEventType.Event_ResetZhuanJingList);
                    MessageTipManager.ShowTips(1662498);
                    // If the Superhuman bit is set in the saved auto-combat flags, that
                    // auto-combat setting is switched off.
                    if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, (int)EAutoCombatType.AutomationSettings_Superhuman))
                    {
                        GameManager.gameManager.GameSettingManager.SetAutoCombatSet((int)EAutoCombatType.AutomationSettings_Superhuman, false);
                    }
                }
                break;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CheckZhuanJingRedPoint);
    }
}
