/*
 * On an arena PK end reply, starts a coroutine that waits two seconds, closes all tip UIs and then
 * opens the offline competition result panel.
 */
using System;
using System.Collections;
using UnityEngine;
using Garrevex;
public class GC_ArenaPKEnd_RetHandler
{
    public static void Execute(object msg)
    {
        if (!(msg is Garrevex.GC_ArenaPKEnd_Ret))
        {
            return;
        }
        // This class is not a MonoBehaviour, so the coroutine runs on StartCoroutineManager.inst.
        StartCoroutineManager.inst.StartCoroutine(GC_ArenaPKEnd_RetHandler.AfterLadderEnd());
    }

    private static IEnumerator AfterLadderEnd()
    {
        yield return new WaitForSeconds(2f);
        UIManager.CloseAllTipUI();
        UIManager.ShowUI(UIInfo.OfflineCompetitionResultPanel, null, Array.Empty<object>());
        yield break;
    }
}
