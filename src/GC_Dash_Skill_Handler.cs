/*
 * Execute looks up the character and the ground point, then hands the motion to a coroutine run by
 * StartCoroutineManager. The coroutine checks the character again after the wait, then moves it
 * one step each frame.
 */
using System.Collections;
using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

/// <summary>
/// A character dashes (skill dash, DashType) to the target point: after DelayDashTime ms it
/// faces the point and covers the distance in DashDuration ms, ending on the ground there.
/// </summary>
public class GC_Dash_Skill_Handler
{
    public static void Execute(object msg)
    {
        GC_Dash_Skill vMsg = msg as GC_Dash_Skill;
        if (vMsg == null)
        {
            return;
        }

        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        if (character == null || character.IsDie())
        {
            return;
        }
        Vector3 target = ActiveScene.GetTerrainPosition(new Vector3(vMsg.TargetX, 0f, vMsg.TargetZ));
        // Times arrive in milliseconds and become seconds here; DelayDashTime 250 waits 0.25 s.
        StartCoroutineManager.inst.StartCoroutine(Dash(character, target, vMsg.DelayDashTime / 1000f, vMsg.DashDuration / 1000f));
    }

    private static IEnumerator Dash(Obj_Character character, Vector3 target, float fDelay, float fDuration)
    {
        if (fDelay > 0f)
        {
            yield return new WaitForSeconds(fDelay);
        }
        // During the wait the character may have died or lost its transform.
        if (character == null || character.ObjTransform == null || character.IsDie())
        {
            yield break;
        }

        character.StopMove();
        character.FaceTo(target);
        Vector3 start = character.Position;
        float fElapsed = 0f;
        // A duration of zero or less skips the loop and places the character straight on the
        // target.
        while (fDuration > 0f && fElapsed < fDuration)
        {
            if (character.ObjTransform == null)
            {
                yield break;
            }
            fElapsed += Time.deltaTime;
            // Clamp01 stops the last frame from overshooting: with a 0.5 s duration and 0.55 s
            // elapsed, the fraction is 1.
            character.Position = Vector3.Lerp(start, target, Mathf.Clamp01(fElapsed / fDuration));
            yield return null;
        }
        if (character.ObjTransform != null)
        {
            character.Position = target;
        }
    }
}
