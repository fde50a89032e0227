/*
 * Each time it is enabled, plays the background's alpha and scale tweens from the start, then
 * closes UI 257 after 1.2 seconds; Awake finds the background and then calls OnEnable directly.
 */
using System.Collections;
using UnityEngine;

public class BloodTips : ComponentBase
{
    private UISprite m_Bg;
    public override void Awake()
    {
        m_Bg = transform.Find("Bg").GetComponent<UISprite>();
        OnEnable();
    }

    public override void OnEnable()
    {
        AddAndProcessCoroutine(CloseUI());
    }

    public IEnumerator CloseUI() 
    {
        TweenAlpha alpha = m_Bg.GetComponent<TweenAlpha>();
        alpha.ResetToBeginning();
        alpha.enabled = true;
        TweenScale scale = m_Bg.GetComponent<TweenScale>();
        scale.ResetToBeginning();
        scale.enabled = true;
        yield return new WaitForSeconds(1.2f);
        UIManager.CloseUI(257);
    }
}
