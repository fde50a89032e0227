/*
 * Revives the main player after a scene change only when IsReLive is true; otherwise nothing
 * happens.
 */
using Garrevex;

public class GC_ReLiveByChangeScene_Handler
{
	public static void Execute(object msg)
	{
		GC_ReLiveByChangeScene gc_ReLiveByChangeScene = msg as GC_ReLiveByChangeScene;
		if (gc_ReLiveByChangeScene == null)
		{
			return;
		}
		if (gc_ReLiveByChangeScene.IsReLive)
		{
			Singleton<ObjManager>.Instance.MainPlayer.OnRelife();
		}
	}
}
