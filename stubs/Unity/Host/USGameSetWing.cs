// Stand-in for the host project's cut-scene event (USGameSetWing): swaps the wing skeleton of a cut-scene actor for the main player's wing.
using UnityEngine;

public class USGameSetWing : MonoBehaviour
{
    /// <summary>The bone under which the wing's bind point lies.</summary>
    public GameObject parentObj;
    /// <summary>The wing joint of the sequence, which replaces the actor's wing.</summary>
    public GameObject dummyObj;
    /// <summary>Whether the event swaps the wing at all.</summary>
    public bool isEnable = true;

    public GameObject GetParentObj()
    {
        return parentObj;
    }

    public GameObject GetDummyObj()
    {
        return dummyObj;
    }

    public bool IsEnable()
    {
        return isEnable;
    }

    /// <summary>Puts the joint under the new parent, at its origin.</summary>
    public void ChangeParent(Transform joint, Transform parent)
    {
        if (joint == null)
        {
            return;
        }
        joint.parent = parent;
        joint.localPosition = Vector3.zero;
        joint.localRotation = Quaternion.identity;
        joint.localScale = Vector3.one;
    }

    /// <summary>Plays the wing's animation at the path on the joint's Animation.</summary>
    public void ChangeAnim(GameObject joint, string animPath)
    {
        if (joint == null || string.IsNullOrEmpty(animPath))
        {
            return;
        }
        Animation animation = joint.GetComponentInChildren<Animation>();
        AnimationClip clip = Resources.Load<AnimationClip>(animPath);
        if (animation == null || clip == null)
        {
            return;
        }
        animation.AddClip(clip, clip.name);
        animation.clip = clip;
        animation.Play(clip.name);
    }
}
