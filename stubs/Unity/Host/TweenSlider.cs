// Stand-in for the host project's slider tween (TweenSlider): an NGUI tweener that moves a slider's value from one number to another.
using UnityEngine;

public class TweenSlider : UITweener
{
    public float from;
    public float to = 1f;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UISlider slider = GetComponent<UISlider>();
        if (slider != null)
        {
            slider.value = Mathf.Lerp(from, to, factor);
        }
    }
}
