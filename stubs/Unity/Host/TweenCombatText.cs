// Stand-in for the host project's number tween (TweenCombatText): an NGUI tweener that counts a label's number from one value to another.
using System;
using UnityEngine;

public class TweenCombatText : UITweener
{
    public long from;
    public long to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UILabel label = GetComponent<UILabel>();
        if (label != null)
        {
            label.text = ((long)Math.Round(from + (to - from) * (double)factor)).ToString();
        }
    }
}
