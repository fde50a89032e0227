/*
 * Applies a server experience-gain message to the local player's attributes and UI. A non-zero
 * ExpType first shows a money-style tip for the gained amount. The amount is then added to CurExp
 * unless the message flags a level seal, and events refresh the exp bar, exp label and marriage
 * exp. Gain popups run only for ExpType 0.
 */
using Garrevex;
using Games.SkillModle;


public class GCGainExpHandler
{
    public static void Execute(object msg)
    {
        GC_GainExp GainExp = msg as GC_GainExp;

        if (null == GainExp)
        {
            return;
        }

        if (GainExp.ExpType != 0)
        {
            MessageTipManager.ShowMoneyTips(StrDictionary.GetClientDictionaryString(1672003), "gold_004", 7, GainExp.ExpGain);
        }

        // The gain counts when the seal flag is absent or false. With IsLevelSealSpecified and
        // IsLevelSeal both true, CurExp is left unchanged.
        if (!GainExp.IsLevelSealSpecified || !GainExp.IsLevelSeal)
        {
            GameManager.gameManager.PlayerDataPool.AttrData.CurExp += GainExp.ExpGain;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyExp, GameManager.gameManager.PlayerDataPool.AttrData.CurExp, GameManager.gameManager.PlayerDataPool.AttrData.MaxExp);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateExpLabel);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryExp, GainExp.ExpGain);
        }

        // YuanShenLevel 0 always shows the popups. A level above 0 shows them only when
        // IsShowYuanShenExp is off, and a negative level shows nothing.
        if (GainExp.ExpType == 0)
        {
            if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0 && !PlayerPreferenceData.IsShowYuanShenExp)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowGetExp, GainExp.ExpGain);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowExpByMinute, GainExp.ExpGain);
            }
            else if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel == 0)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowGetExp, GainExp.ExpGain);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowExpByMinute, GainExp.ExpGain);
            }
        }
    }



}
