/*
 * Hands a GC_JiBan_LevelUp_Ret message whole to CardGameData.UpdateJiBanData; any other message
 * type is dropped.
 */
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using Games.LogicManager;

public class GC_JiBan_LevelUp_Ret_Handler {
    public static void Execute(object msg)
    {
		GC_JiBan_LevelUp_Ret recv_msg = msg as GC_JiBan_LevelUp_Ret;
		if (recv_msg == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.CardGameData.UpdateJiBanData(recv_msg);
	}
}
