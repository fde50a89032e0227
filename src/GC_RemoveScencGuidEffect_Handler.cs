/*
 * Passes the message's effect ids to GameManager.RemoveSceneEffect; no other state changes here.
 */
using Garrevex;

/// <summary>
/// 移除场景引导特效
/// </summary>
public class GC_RemoveScencGuidEffect_Handler
{
    public static void Execute(object msg)
    {
        GC_RemoveScencGuidEffect vMsg = msg as GC_RemoveScencGuidEffect;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.RemoveSceneEffect(vMsg.EffectIds);
    }
}
