// Stand-in for NGUI (Unity UI plug-in): the sound a control plays on an event; the stand-in plays no sound.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
    public AudioClip audioClip;

    public float volume = 1f;
}
