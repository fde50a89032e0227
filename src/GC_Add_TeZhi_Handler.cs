/*
 * Adds the received TeZhi entries to XingHunData and then shows an item tip for each entry.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_Add_TeZhi_Handler
{
    public static void Execute(object msg)
    {
        GC_Add_TeZhi packet = msg as GC_Add_TeZhi;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.XingHunData.AddTeZhiEquip(packet.TeZhiList);

        // Each list entry gets its own tip with count 1, even if the same Id appears more than
        // once.
        for (int i = 0; i < packet.TeZhiList.Count; ++i)
        {
            MessageTipManager.ShowItemTips(packet.TeZhiList[i].Id, 1);
        }
    }
}
