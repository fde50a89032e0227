/*
 * Forwards a status string to LabelState and a progress value to SliderLoading.SetNextProgress.
 */
using UnityEngine;

public class UpdateLoadingBar : ComponentBase
{
    public UILabel LabelState;
    public ClipSlider SliderLoading;

    public void SetStateString(string strState)
    {
        LabelState.text = strState;
    }

    public void SetLoadingPrecent(float percent)
    {
        SliderLoading.SetNextProgress(percent);
    }
}
