/*
 * Handles the reply to renewing the guardian item. RetType 1 and 3 close the renew panel and open
 * the member view, and 3 also sets the recharge tip label once the view loads. RetType 0 shows a
 * tip, 2 applies the renewal, and unknown codes do nothing.
 */
using Garrevex;

public class GC_RenewShouHu_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RenewShouHu_Ret vMsg = msg as GC_RenewShouHu_Ret;
        if (vMsg == null)
        {
            return;
        }

        switch (vMsg.RetType)
        {
            case 1:
                UIManager.CloseUI(EUIID.UI_RenewPanel);
                UIManager.ShowUI(EUIID.UI_MemberView);
                break;
            case 0:
                MessageTipManager.ShowTips(93201);//钻石不足
                break;
            case 2:
                MessageTipManager.ShowTips(93200);//续期成功
                UIManager.CloseUI(EUIID.UI_RenewPanel);

                // The new active time comes from the server's copy of the item, matched in the
                // backpack by guid.
                GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(vMsg.EquipItem.ItemGuid).ActiveTime = vMsg.EquipItem.ActiveTime;
                // The renewed item is equipped automatically only when the guardian slot is empty.
                // A guardian that is already equipped is left alone.
                if (GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)WeldaNix.ClientClass.EBackpackComponentType.Shouhu) == null)
                {
                    Singleton<ObjManager>.Instance.MainPlayer.EquipItemInBackPack(GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(vMsg.EquipItem.ItemGuid));
                }
                // Backpack and renew views are notified after the time and equipment changes, so
                // they read the updated state.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateBackPackItem, vMsg.EquipItem.ItemGuid, 1);

                CEventManager.Instance.FireEvent(EEventType.Event_UpdateRenewShouHu, vMsg.EquipItem.ItemId);
                break;
            case 3:
                UIManager.CloseUI(EUIID.UI_RenewPanel);
                // The recharge tip label is set from the load callback, so the member view exists
                // when the event fires.
                UIManager.ShowUI(EUIID.UI_MemberView, delegate (bool bSync, object[] vParam)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetRechargeTipsLabel, true);
                });
                break;
        }
    }
}
