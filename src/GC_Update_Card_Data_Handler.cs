/*
 * Forwards a GC_Update_Card_Data to CardGameData.UpdateCardData when ids, amounts and levels all
 * exist and ids and amounts are non-empty. The level list is only checked for null, so it may be
 * empty.
 */
using Garrevex;

public class GC_Update_Card_Data_Handler {
    public static void Execute(object msg)
    {
		GC_Update_Card_Data recv_msg = msg as GC_Update_Card_Data;
		if (recv_msg == null)
		{
			return;
		}

		if (recv_msg.cardsId == null || recv_msg.cardsAmount == null || recv_msg.cardsLevel == null
			|| recv_msg.cardsId.Count == 0 || recv_msg.cardsAmount.Count == 0)
		{
			return;
		}

		GameManager.gameManager.PlayerDataPool.CardGameData.UpdateCardData(recv_msg);
	}
}
