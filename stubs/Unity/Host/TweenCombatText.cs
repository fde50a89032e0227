// Stand-in for the host project's number tween (TweenCombatText): an NGUI tweener that counts a label's number from one value to another.
using UnityEngine;

public class TweenCombatText : UITweener
{
    public int from;
    public int to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UILabel label = GetComponent<UILabel>();
        if (label != null)
        {
            label.text = Mathf.RoundToInt(Mathf.Lerp(from, to, factor)).ToString();
        }
    }
}
