// Stand-in for NGUI (Unity UI plug-in): tweens the local scale of its object.
using UnityEngine;

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    /// <summary>Asks the table above the object to lay out again while the scale changes.</summary>
    public bool updateTable;

    private UITable m_Table;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
        if (updateTable)
        {
            if (m_Table == null)
            {
                m_Table = NGUITools.FindInParents<UITable>(gameObject);
                if (m_Table == null)
                {
                    updateTable = false;
                    return;
                }
            }
            m_Table.repositionNow = true;
        }
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
