/*
 * Switches the main player into or out of auto combat to match the server's IsAuto flag.
 */
using Garrevex;

public class GC_TellAutoCombat_Handler
{
	public static void Execute(object msg)
	{
		GC_TellAutoCombat gc_TellAutoCombat = msg as GC_TellAutoCombat;
		if (gc_TellAutoCombat == null)
		{
			return;
		}
		if (gc_TellAutoCombat.IsAuto)
		{
			Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
		}
		else
		{
			Singleton<ObjManager>.Instance.MainPlayer.LeaveAutoCombat();
		}
	}
}
