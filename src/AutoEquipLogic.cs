using UnityEngine;

/// <summary>
/// The auto-equip notice of the main UI (bottom right): its highlight effect (child "Effect") shows
/// while the notice is shown.
/// </summary>
public class AutoEquipLogic : ComponentBase
{
    public void ShowEffect()
    {
        SetEffectActive(true);
    }

    public void HideEffect()
    {
        SetEffectActive(false);
    }

    private void SetEffectActive(bool bActive)
    {
        Transform effect = transform.Find("Effect");
        if (effect != null)
        {
            effect.gameObject.SetActive(bActive);
        }
    }
}
