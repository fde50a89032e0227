/*
 * Updates the experience ball data from the login message, but only when the message marks
 * ExpGlobe as present.
 */
using Garrevex;
using UnityEngine;

public class GC_LoginPushExpGlobeHandler
{
	public static void Execute(object msg)
	{
		GC_LoginPushExpGlobe magic = msg as GC_LoginPushExpGlobe;
		if (magic == null)
		{
			return;
		}
		if (magic.ExpGlobeSpecified)
		{
			GameManager.gameManager.PlayerDataPool.FindExpBallData.UpdateExpBallData(magic);
		}
	}
}
