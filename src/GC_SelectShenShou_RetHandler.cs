/*
 * Selects or deselects a ShenShou by Id according to the reply, then announces the selection
 * change and refreshes ShenShou red points.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_SelectShenShou_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SelectShenShou_Ret packet = msg as GC_SelectShenShou_Ret;

        if (packet == null)
            return;

        // Deselect happens only when IsUnSelect is present and true. A missing flag counts as
        // select, which also plays sound effect 23022.
        if (packet.IsUnSelectSpecified && packet.IsUnSelect)
        {
            GameManager.gameManager.PlayerDataPool.ShenShouData.UnSelectShenShou(packet.Id);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23022);
            GameManager.gameManager.PlayerDataPool.ShenShouData.SelectShenShou(packet.Id);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_SelectShenShou);

        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
