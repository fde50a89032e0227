/*
 * Copies the wish counters and free-wish ticks into PlayerData. It then fires the wish update for
 * the reply's WishType and an immediate red-point check.
 */
using Garrevex;
using UnityEngine;

public class GC_wish_retHandler
{
    public static void Execute(object msg)
    {
        GC_wish_ret serverMsg = msg as GC_wish_ret;
        if (serverMsg == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.WishGoldFreeCount = serverMsg.GetWishCount1;
        playerData.NextFreeWishTick = serverMsg.NextWishTick;
        playerData.WishGoldAllCount = serverMsg.GetWishAddition1;
        playerData.WishExpAllCount = serverMsg.GetWishAddition2;
        // The second free count and its tick are optional. When missing, the stored values are
        // kept rather than reset.
        if (serverMsg.GetWishCount2Specified)
        {
            playerData.WishXHFreeCount = serverMsg.GetWishCount2;
        }
        if (serverMsg.NextxhWishTickSpecified)
        {

            playerData.NextFreeXHWishTick = serverMsg.NextxhWishTick;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWishInfo, serverMsg.WishType);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint_RightNow);
    }
}
