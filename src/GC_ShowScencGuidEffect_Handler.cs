using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 显示场景引导特效
/// </summary>
public class GC_ShowScencGuidEffect_Handler
{
    public static void Execute(object msg)
    {
        GC_ShowScencGuidEffect vMsg = msg as GC_ShowScencGuidEffect;
        if (vMsg == null)
        {
            return;
        }
        // ShowSceneEffect hands its list back to MyListPool, so it gets a pooled copy.
        List<int> effectIds = MyListPool<int>.Get();
        effectIds.Clear();
        effectIds.AddRange(vMsg.EffectIds);
        GameManager.gameManager.ShowSceneEffect(effectIds);
    }
}
