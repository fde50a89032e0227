// Stand-in for the host project's marker on an effect object inside a model prefab (EffectSettingCollection): the hot-fix code finds these to show or hide a model's effects.
using UnityEngine;

public class EffectSettingCollection : MonoBehaviour
{
}
