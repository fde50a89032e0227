/*
 * Removes the cooldown with the id the server sends from the player's stored cooldown data.
 */
using Garrevex;

public class GC_RemoveCDTimeHandler
{
	public static void Execute(object msg)
	{
		GC_RemoveCDTime gc_RemoveCDTime = msg as GC_RemoveCDTime;
		if (gc_RemoveCDTime == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.CoolDownData.RemoveCdTime(gc_RemoveCDTime.CDTimeId);
	}
}
