// Stand-in for NGUI (Unity UI plug-in): tweens the width of the widget on its object.
using UnityEngine;

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    /// <summary>Asks the table above the object to lay out again while the width changes.</summary>
    public bool updateTable;

    private int m_Value = 100;

    public int value
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            return w != null ? w.width : m_Value;
        }
        set
        {
            m_Value = value;
            UIWidget w = GetComponent<UIWidget>();
            if (w != null)
            {
                w.width = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.RoundToInt(from * (1f - factor) + to * factor);
        if (updateTable)
        {
            UITable table = NGUITools.FindInParents<UITable>(gameObject);
            if (table != null)
            {
                table.repositionNow = true;
            }
        }
    }
}
