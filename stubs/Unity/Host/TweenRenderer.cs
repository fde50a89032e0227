// Stand-in for the host project's renderer tween (TweenRenderer): an NGUI tweener that fades a renderer's material; no rendering, the faded value is kept.
public class TweenRenderer : UITweener
{
    public float from;
    public float to = 1f;

    /// <summary>The value the renderer shows now.</summary>
    public float value { get; private set; }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from + (to - from) * factor;
    }
}
