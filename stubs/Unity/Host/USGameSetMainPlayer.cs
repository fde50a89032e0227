// Stand-in for the host project's cut-scene event (USGameSetMainPlayer): puts the main player's animations and wing on a cut-scene actor.
using UnityEngine;

public class USGameSetMainPlayer : MonoBehaviour
{
    /// <summary>The wing object of the actor; the hot-fix code moves it to the wing's bind point.</summary>
    public GameObject wingObj;
    /// <summary>Set once the wing sits on its bind point.</summary>
    public bool IsSetWing;
    /// <summary>Whether the wing the player wears is loaded onto the bind point too.</summary>
    public bool IsShowCurEquipWing;

    /// <summary>
    /// Load callback of one animation of the player's model: the clip goes onto the Animation of
    /// the object given as third parameter (this object's when none), under the name given as
    /// first parameter.
    /// </summary>
    public void OnLoadAnimation(string path, AnimationClip clip, object param1, object param2, object param3)
    {
        if (clip == null)
        {
            return;
        }
        GameObject target = param3 as GameObject;
        if (target == null)
        {
            target = gameObject;
        }
        Animation animation = target.GetComponentInChildren<Animation>();
        if (animation == null)
        {
            return;
        }
        string animName = param1 as string;
        animation.AddClip(clip, string.IsNullOrEmpty(animName) ? clip.name : animName);
    }
}
