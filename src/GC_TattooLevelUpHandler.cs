/*
 * Stores the new tattoo level on the player data pool, fires Event_TatooLevelUp with it, then
 * rechecks equipment red points if the red-point manager exists.
 */
using Garrevex;

public class GC_TattooLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_TattooLeveUp tattooLeveUp = msg as GC_TattooLeveUp;
        if (tattooLeveUp == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.TattoolLvl = tattooLeveUp.TattooLevel;
        CEventManager.Instance.FireEvent(EEventType.Event_TatooLevelUp, tattooLeveUp.TattooLevel);
        if (GameManager.gameManager.UpAndRedPointManager != null)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
        }
    }
}
