// Stand-in for the host project's scene script (SceneLogic): the MonoBehaviour each game scene carries; the host hands it over when a scene starts.
using UnityEngine;

public class SceneLogic : MonoBehaviour
{
}
