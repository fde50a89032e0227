// Stand-in for the host project's camera image effect ImageEffect_RadialBlur: the radial blur on the main camera during a dash or transfer. Nothing renders here, so only its enabled switch is kept.
using UnityEngine;

public class ImageEffect_RadialBlur : MonoBehaviour
{
}
