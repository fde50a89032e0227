// Stand-in for the host project's camera image effect ImageEffect_MoblieBloom: the mobile bloom on the main camera, switched by the bloom setting. Nothing renders here, so only its enabled switch is kept.
using UnityEngine;

public class ImageEffect_MoblieBloom : MonoBehaviour
{
}
