using Garrevex;

/// <summary>
/// Stores the combat-pet copy scene's per-stage progress (passed levels per stage type) where the
/// copy scene entry panel and the reward finder read it, and refreshes the entry panel.
/// </summary>
public class GC_CombatPetRewardHandler
{
    public static void Execute(object msg)
    {
        GC_CombatPetReward packet = msg as GC_CombatPetReward;
        if (packet == null || packet.CombatPetUnits == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetUnits = packet.CombatPetUnits;
        CEventManager.Instance.FireEvent(EEventType.Event_CombatPetCSUpdate);
    }
}
