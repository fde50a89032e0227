// Stand-in for NGUI (Unity UI plug-in): a text widget; keeps its text and style and sizes itself as NGUI does.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
        Outline8,
    }

    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    /// <summary>Whether [RRGGBB], [url=...] and the other markup are read rather than printed.</summary>
    public bool supportEncoding = true;

    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;

    private string m_Text = string.Empty;
    private int m_FontSize = 16;
    private Overflow m_Overflow = Overflow.ShrinkContent;
    private int m_MaxLineCount;
    private int m_SpacingX;
    private int m_SpacingY;

    public string text
    {
        get { return m_Text; }
        set
        {
            m_Text = value ?? string.Empty;
            ProcessText();
        }
    }

    public int fontSize
    {
        get { return m_FontSize; }
        set
        {
            m_FontSize = Mathf.Clamp(value, 0, 256);
            ProcessText();
        }
    }

    public Overflow overflowMethod
    {
        get { return m_Overflow; }
        set
        {
            m_Overflow = value;
            ProcessText();
        }
    }

    /// <summary>Whether the text may take more than one line.</summary>
    public bool multiLine
    {
        get { return m_MaxLineCount != 1; }
        set
        {
            if ((m_MaxLineCount != 1) != value)
            {
                m_MaxLineCount = value ? 0 : 1;
                ProcessText();
            }
        }
    }

    public int spacingX
    {
        get { return m_SpacingX; }
        set { m_SpacingX = value; ProcessText(); }
    }

    public int spacingY
    {
        get { return m_SpacingY; }
        set { m_SpacingY = value; ProcessText(); }
    }

    /// <summary>The text as printed: markup read, wrapped into lines at the label's width.</summary>
    public string processedText
    {
        get
        {
            UpdateNGUIText();
            List<NGUIText.Line> lines = NGUIText.Layout(m_Text);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < lines.Count; ++i)
            {
                if (i > 0)
                {
                    sb.Append('\n');
                }
                sb.Append(lines[i].chars);
            }
            return sb.ToString();
        }
    }

    /// <summary>Puts this label's settings into NGUIText for measuring.</summary>
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = m_FontSize;
        NGUIText.spacingX = m_SpacingX;
        NGUIText.spacingY = m_SpacingY;
        NGUIText.maxLines = m_MaxLineCount;
        NGUIText.encoding = supportEncoding;
        NGUIText.rectWidth = m_Overflow == Overflow.ResizeFreely ? 1000000 : m_Width;
        NGUIText.regionWidth = NGUIText.rectWidth;
    }

    /// <summary>The link ([url=...]) of the character at the world position, or null.</summary>
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        UpdateNGUIText();
        List<NGUIText.Line> lines = NGUIText.Layout(m_Text);
        if (lines.Count == 0)
        {
            return null;
        }
        Vector3 local = transform.InverseTransformPoint(worldPos);
        Vector3[] corners = localCorners;
        // A host click lands on the label's position, not on a character: a label with one link gives it for any point on the label.
        string only = OnlyUrl(lines);
        if (only != null && local.x >= corners[0].x && local.x <= corners[2].x && local.y >= corners[0].y && local.y <= corners[2].y)
        {
            return only;
        }
        float fromTop = corners[1].y - local.y;
        float lineHeight = NGUIText.lineHeight;
        int row = lineHeight > 0f ? Mathf.FloorToInt(fromTop / lineHeight) : 0;
        if (fromTop < 0f || row >= lines.Count)
        {
            return null;
        }
        NGUIText.Line line = lines[row];
        float x = local.x - LineStart(line, corners);
        if (x < 0f)
        {
            return null;
        }
        for (int i = 0; i < line.chars.Length; ++i)
        {
            x -= NGUIText.GlyphWidth(line.chars[i]) + m_SpacingX;
            if (x < 0f)
            {
                return line.urls[i];
            }
        }
        return null;
    }

    /// <summary>The text's one link, or null when it has none or several.</summary>
    private static string OnlyUrl(List<NGUIText.Line> lines)
    {
        string only = null;
        foreach (NGUIText.Line line in lines)
        {
            foreach (string url in line.urls)
            {
                if (url != null && url != only)
                {
                    if (only != null)
                    {
                        return null;
                    }
                    only = url;
                }
            }
        }
        return only;
    }

    private float LineStart(NGUIText.Line line, Vector3[] corners)
    {
        NGUIText.Alignment align = alignment;
        if (align == NGUIText.Alignment.Automatic)
        {
            Vector2 po = pivotOffset;
            align = po.x < 0.25f ? NGUIText.Alignment.Left : po.x > 0.75f ? NGUIText.Alignment.Right : NGUIText.Alignment.Center;
        }
        float left = corners[0].x;
        float room = corners[2].x - left - line.width;
        if (align == NGUIText.Alignment.Right)
        {
            return left + room;
        }
        if (align == NGUIText.Alignment.Center)
        {
            return left + room * 0.5f;
        }
        return left;
    }

    /// <summary>A label that resizes itself takes the size of its printed text.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        ProcessText();
    }

    /// <summary>Resizes the label to its text when its overflow method says so.</summary>
    private void ProcessText()
    {
        if (m_Overflow != Overflow.ResizeFreely && m_Overflow != Overflow.ResizeHeight)
        {
            return;
        }
        UpdateNGUIText();
        Vector2 size = NGUIText.CalculatePrintedSize(m_Text);
        int h = Mathf.Max(Mathf.CeilToInt(size.y), minHeight);
        if (m_Overflow == Overflow.ResizeFreely)
        {
            SetDimensions(Mathf.Max(Mathf.CeilToInt(size.x), minWidth), h);
        }
        else
        {
            SetDimensions(m_Width, h);
        }
    }
}
