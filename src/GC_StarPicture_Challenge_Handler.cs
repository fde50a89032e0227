/*
 * Passes a GC_StarPicture_Challenge_Ret to CardGameData.Challenge, but only when both the card id
 * list and the amount array are present and non-empty.
 */
using Garrevex;


public class GC_StarPicture_Challenge_Handler  {
	public static void Execute(object msg)
	{
		GC_StarPicture_Challenge_Ret recv_msg = msg as GC_StarPicture_Challenge_Ret;
		if (recv_msg == null)
		{
			return;
		}
		if (recv_msg.cardsId == null || recv_msg.cardsAmount == null
			|| recv_msg.cardsId.Count == 0 || recv_msg.cardsAmount.Length == 0)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.CardGameData.Challenge(recv_msg);
	}
}
