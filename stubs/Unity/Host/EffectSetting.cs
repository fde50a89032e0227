// Stand-in for the host project's marker on an effect renderer inside a model prefab (EffectSetting): model colouring skips the renderers that carry it.
using UnityEngine;

public class EffectSetting : MonoBehaviour
{
}
