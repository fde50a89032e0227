/*
 * Forwards a realm promotion reply to RealmData.Promote, which applies it.
 */
using Garrevex;

public class GC_RealmPromote_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RealmPromote_Ret ret = msg as GC_RealmPromote_Ret;
        if (ret == null) return;
        GameManager.gameManager.PlayerDataPool.RealmData.Promote(ret);
    }
}
