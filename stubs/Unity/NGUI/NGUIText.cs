// Stand-in for NGUI (Unity UI plug-in): text layout with the settings of the last label (glyphs are measured, not drawn).
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class NGUIText
{
    public enum Alignment
    {
        Automatic,
        Left,
        Center,
        Right,
        Justified,
        /// <summary>The same alignment as Center, under the upper-case name some callers use.</summary>
        CENTER = Center,
    }

    public enum SymbolStyle
    {
        None,
        Normal,
        Colored,
    }

    /// <summary>One printed line: its characters (markup removed), their link targets and its width.</summary>
    internal sealed class Line
    {
        public readonly StringBuilder chars = new StringBuilder();
        public readonly List<string> urls = new List<string>();
        public float width;
    }

    public static int fontSize = 16;
    public static float spacingX;
    public static float spacingY;
    public static int maxLines;
    public static int rectWidth = 1000000;
    public static int regionWidth = 1000000;
    public static bool encoding = true;
    public static SymbolStyle symbolStyle = SymbolStyle.Normal;

    /// <summary>Line height in pixels.</summary>
    internal static float lineHeight
    {
        get { return fontSize + spacingY; }
    }

    /// <summary>The width of one glyph: full-width (CJK) characters are square, others half as wide.</summary>
    internal static float GlyphWidth(char c)
    {
        // This stub sizes each glyph as a fixed fraction of fontSize, where NGUI measures glyphs
        // from the font. With fontSize 16, 'a' takes 8 and any character from U+2E80 up takes 16.
        return c >= '\u2E80' ? fontSize : fontSize * 0.5f;
    }

    /// <summary>The size the text takes with the current settings, wrapped at rectWidth.</summary>
    public static Vector2 CalculatePrintedSize(string text)
    {
        List<Line> lines = Layout(text);
        float width = 0f;
        for (int i = 0; i < lines.Count; ++i)
        {
            width = Mathf.Max(width, lines[i].width);
        }
        if (lines.Count == 0)
        {
            return Vector2.zero;
        }
        return new Vector2(width, lines.Count * fontSize + (lines.Count - 1) * spacingY);
    }

    /// <summary>The text without its markup ([RRGGBB], [-], [b], [url=...] ...).</summary>
    public static string StripSymbols(string text)
    {
        if (text == null)
        {
            return null;
        }
        StringBuilder sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length;)
        {
            int length;
            string url;
            if (text[i] == '[' && ParseSymbol(text, i, out length, out url))
            {
                i += length;
                continue;
            }
            sb.Append(text[i]);
            ++i;
        }
        return sb.ToString();
    }

    /// <summary>Splits the text into printed lines at line breaks and at rectWidth; markup is read when encoding is on.</summary>
    internal static List<Line> Layout(string text)
    {
        List<Line> lines = new List<Line>();
        if (string.IsNullOrEmpty(text))
        {
            return lines;
        }
        Stack<string> urls = new Stack<string>();
        Line line = new Line();
        lines.Add(line);
        for (int i = 0; i < text.Length;)
        {
            char c = text[i];
            int length;
            string url;
            if (encoding && c == '[' && ParseSymbol(text, i, out length, out url))
            {
                if (url != null)
                {
                    urls.Push(url);
                }
                else if (string.CompareOrdinal(text, i, "[/url]", 0, 6) == 0 && urls.Count > 0)
                {
                    urls.Pop();
                }
                i += length;
                continue;
            }
            ++i;
            if (c == '\n')
            {
                if (maxLines > 0 && lines.Count >= maxLines)
                {
                    break;
                }
                line = new Line();
                lines.Add(line);
                continue;
            }
            float w = GlyphWidth(c) + spacingX;
            // This stub breaks before whichever character would overflow, even inside a word,
            // whereas NGUI's wrapping prefers to break at spaces.
            if (line.chars.Length > 0 && line.width + w - spacingX > Mathf.Min(rectWidth, regionWidth))
            {
                if (maxLines > 0 && lines.Count >= maxLines)
                {
                    break;
                }
                line = new Line();
                lines.Add(line);
            }
            line.chars.Append(c);
            line.urls.Add(urls.Count > 0 ? urls.Peek() : null);
            line.width += w;
        }
        for (int i = 0; i < lines.Count; ++i)
        {
            if (lines[i].chars.Length > 0)
            {
                lines[i].width -= spacingX;
            }
        }
        return lines;
    }

    /// <summary>Reads one markup symbol at index; url is set for an opening [url=...].</summary>
    internal static bool ParseSymbol(string text, int index, out int length, out string url)
    {
        length = 0;
        url = null;
        int left = text.Length - index;
        if (left < 3 || text[index] != '[')
        {
            return false;
        }
        if (text[index + 2] == ']')
        {
            char c = text[index + 1];
            if (c == '-' || c == 'b' || c == 'i' || c == 'u' || c == 's' || c == 'c')
            {
                length = 3;
                return true;
            }
            return false;
        }
        if (left >= 4 && text[index + 3] == ']')
        {
            if (text[index + 1] == '/')
            {
                char c = text[index + 2];
                if (c == 'b' || c == 'i' || c == 'u' || c == 's' || c == 'c')
                {
                    length = 4;
                    return true;
                }
                return false;
            }
            if (IsHex(text, index + 1, 2))
            {
                length = 4;
                return true;
            }
            return false;
        }
        if (left >= 5 && (string.CompareOrdinal(text, index, "[sub]", 0, 5) == 0 || string.CompareOrdinal(text, index, "[sup]", 0, 5) == 0))
        {
            length = 5;
            return true;
        }
        if (left >= 6 && (string.CompareOrdinal(text, index, "[/sub]", 0, 6) == 0 || string.CompareOrdinal(text, index, "[/sup]", 0, 6) == 0
            || string.CompareOrdinal(text, index, "[/url]", 0, 6) == 0))
        {
            length = 6;
            return true;
        }
        if (left >= 6 && string.CompareOrdinal(text, index, "[url=", 0, 5) == 0)
        {
            int close = text.IndexOf(']', index + 5);
            if (close < 0)
            {
                return false;
            }
            url = text.Substring(index + 5, close - index - 5);
            length = close - index + 1;
            return true;
        }
        if (left >= 8 && text[index + 7] == ']' && IsHex(text, index + 1, 6))
        {
            length = 8;
            return true;
        }
        if (left >= 10 && text[index + 9] == ']' && IsHex(text, index + 1, 8))
        {
            length = 10;
            return true;
        }
        return false;
    }

    private static bool IsHex(string text, int start, int count)
    {
        for (int i = start; i < start + count; ++i)
        {
            char c = text[i];
            bool hex = (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
            if (!hex)
            {
                return false;
            }
        }
        return true;
    }
}
