// Stand-in for Unity's engine (UnityEngine): a dynamic font. It covers every printable character; glyph boxes follow plain metrics (wide characters a full em, others half).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CharacterInfo
    {
        public int index;
        public int size;
        public int advance;
        public int minX;
        public int maxX;
        public int minY;
        public int maxY;

        public int glyphWidth { get { return maxX - minX; } }
        public int glyphHeight { get { return maxY - minY; } }
    }

    public sealed class Font : Object
    {
        private const int kDefaultSize = 16;
        private readonly Dictionary<long, CharacterInfo> m_Glyphs = new Dictionary<long, CharacterInfo>();

        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }

        public bool dynamic { get { return true; } }
        public int fontSize { get; set; } = kDefaultSize;

        public bool HasCharacter(char c)
        {
            return !char.IsControl(c) && !char.IsSurrogate(c);
        }

        /// <summary>Puts the glyphs of these characters into the font's texture, so GetCharacterInfo finds them.</summary>
        public void RequestCharactersInTexture(string characters)
        {
            RequestCharactersInTexture(characters, 0, FontStyle.Normal);
        }

        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            if (characters == null) return;
            if (size <= 0) size = fontSize;
            foreach (char c in characters)
            {
                if (!HasCharacter(c)) continue;
                long key = Key(c, size, style);
                // A glyph stays once requested, whatever is requested later; Unity can drop
                // requested glyphs when it rebuilds its font texture.
                if (m_Glyphs.ContainsKey(key)) continue;
                bool wide = IsWide(c);
                CharacterInfo info = new CharacterInfo();
                info.index = c;
                info.size = size;
                // Unity reads metrics from the font file, but here they come from size alone. At
                // size 16 a narrow character advances 8, with a box from 0 to 8 across and -3 to
                // 13 up; a wide one advances 16; a space or U+3000 advances but keeps a zero-width
                // box.
                info.advance = wide ? size : (size + 1) / 2;
                info.minX = 0;
                info.maxX = c == ' ' || c == '\u3000' ? 0 : info.advance;
                info.minY = -(size / 5);
                info.maxY = size - size / 5;
                m_Glyphs.Add(key, info);
            }
        }

        /// <summary>The glyph of a character requested before; false (and an empty info) otherwise.</summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info)
        {
            return GetCharacterInfo(ch, out info, 0, FontStyle.Normal);
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            if (size <= 0) size = fontSize;
            return m_Glyphs.TryGetValue(Key(ch, size, style), out info);
        }

        private static long Key(char c, int size, FontStyle style)
        {
            return ((long)size << 24) | ((long)style << 16) | c;
        }

        private static bool IsWide(char c)
        {
            return (c >= '\u1100' && c <= '\u115F') || (c >= '\u2E80' && c <= '\uA4CF') || (c >= '\uAC00' && c <= '\uD7A3')
                || (c >= '\uF900' && c <= '\uFAFF') || (c >= '\uFE30' && c <= '\uFE4F') || (c >= '\uFF00' && c <= '\uFF60') || (c >= '\uFFE0' && c <= '\uFFE6');
        }
    }

    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3,
    }
}
