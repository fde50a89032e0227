using UnityEngine;

/// <summary>
/// The big-skill effect holder of the skill bar. The skill bar only attaches it; the effects
/// under it start hidden.
/// </summary>
public class BigSkillEffectLogic : ComponentBase
{
    public override void Awake()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
