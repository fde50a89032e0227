/*
 * When TCP is in use, logs the kick reason and passes it to the network helper's disconnect
 * action; otherwise the message is ignored.
 */
using Garrevex;
using UnityEngine;

public class GC_KickMe_RetHandler
{
	public static void Execute(object msg)
	{
		GC_KickMe_Ret gC_KickMe_Ret = msg as GC_KickMe_Ret;
		if (gC_KickMe_Ret != null && GfxLogicBrige.Instance.UseTcp)
		{
			LogModule.WarningLog("Kick Me:" + gC_KickMe_Ret.reason);
			NetWorkHelper.Instance.m_ActOnDisConnect.Invoke(gC_KickMe_Ret.reason);
		}
	}
}
