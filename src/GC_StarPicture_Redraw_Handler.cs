/*
 * Forwards a GC_StarPicture_Redraw_Ret to CardGameData.Redraw once its card ids and amounts are
 * both non-null and non-empty.
 */
using Garrevex;

public class GC_StarPicture_Redraw_Handler  {
	public static void Execute(object msg)
	{
		GC_StarPicture_Redraw_Ret recv_msg = msg as GC_StarPicture_Redraw_Ret;
		if (recv_msg == null)
		{
			return;
		}
		if (recv_msg.cardsId == null || recv_msg.cardsAmount == null
			|| recv_msg.cardsId.Count == 0 || recv_msg.cardsAmount.Length == 0)
		{
			return;
		}

		GameManager.gameManager.PlayerDataPool.CardGameData.Redraw(recv_msg);
	}
}
