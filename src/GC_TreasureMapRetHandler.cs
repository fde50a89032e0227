using Garrevex;

/// <summary>
/// 寻宝返回：1 奇珍异宝（物品）2 灵石宝箱（绑定灵石）
/// </summary>
public class GC_TreasureMapRetHandler
{
    public static void Execute(object msg)
    {
        GC_TreasureMapRet vMsg = msg as GC_TreasureMapRet;
        if (vMsg == null)
        {
            return;
        }
        // The server fills only the field that matches Type. The item itself and the money reach
        // the bag and purse through their own sync messages, which also write the chat lines; the
        // find is announced here.
        if (vMsg.Type == 1 && vMsg.ItemIdSpecified)
        {
            MessageTipManager.ShowItemTips(vMsg.ItemId);
        }
    }
}
