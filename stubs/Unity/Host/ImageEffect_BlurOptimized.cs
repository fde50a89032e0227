// Stand-in for the host project's camera image effect ImageEffect_BlurOptimized: blurs what the camera renders behind an open pop-up window. Nothing renders here, so only its enabled switch is kept.
using UnityEngine;

public class ImageEffect_BlurOptimized : MonoBehaviour
{
}
