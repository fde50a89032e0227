/*
 * Fills the card-game cards in PlayerDataPool from a GC_UserByteData message; messages of any
 * other type are ignored.
 */
using Games.Mission;
using Garrevex;

public class GCUserByteDataHandler
{
    public static void Execute(object msg)
    {
        GC_UserByteData MsgUserBaseData = msg as GC_UserByteData;
        if (MsgUserBaseData == null)
        {
            return;
        }
        var playerdatapool = GameManager.gameManager.PlayerDataPool;
        playerdatapool.CardGameData.FillCards(MsgUserBaseData.m_Card);
    }
}
