using Garrevex;
using Games.Item;
using UnityEngine;

/// <summary>
/// Logic of the guild warehouse window ("GuildWarehouseUI"). A donation that needed the level-2
/// password is finished here once the password is unlocked: the item the bag kept for the unlock
/// is donated.
/// </summary>
public class GuildWarehousePanel : ComponentBase
{
    /// <summary>
    /// Set while the warehouse shows the guild's own bag; item tips then show the point cost in
    /// plain white instead of red or green against the player's points.
    /// </summary>
    public static bool guildBagMark;

    public override void OnDestroy()
    {
        guildBagMark = false;
    }

    /// <summary>Donates the item the bag kept for the level-2 password step.</summary>
    public void OnDonation()
    {
        GameObject bagUI = UIManager.GetUIByUIInfo(UIInfo.BagUI);
        if (bagUI == null)
        {
            return;
        }
        UIBagCtrl bagCtrl = ComponentFactory.Inst.GetComponent<UIBagCtrl>(bagUI, null);
        if (bagCtrl == null || bagCtrl.m_curSelectCitemForLevel2PwdUnLock == null)
        {
            return;
        }
        CG_DonationToGuildWarehouse_Ask msg = new CG_DonationToGuildWarehouse_Ask();
        msg.ItemGuid = bagCtrl.m_curSelectCitemForLevel2PwdUnLock.ItemGuid;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
