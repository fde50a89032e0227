// Stand-in for NGUI (Unity UI plug-in): a sprite atlas; an atlas without sprite data is missing art and answers blank sprites.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    private readonly Dictionary<string, UISpriteData> m_BlankSprites = new Dictionary<string, UISpriteData>();

    /// <summary>
    /// The sprite of that name, or null when the atlas does not have it. An atlas whose art is missing (no sprite
    /// data at all) stands for any sprite with a blank one of size zero.
    /// </summary>
    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        for (int i = 0; i < spriteList.Count; ++i)
        {
            UISpriteData sprite = spriteList[i];
            if (sprite != null && sprite.name == name)
            {
                return sprite;
            }
        }
        if (spriteList.Count > 0)
        {
            return null;
        }
        UISpriteData blank;
        if (!m_BlankSprites.TryGetValue(name, out blank))
        {
            blank = new UISpriteData();
            blank.name = name;
            m_BlankSprites[name] = blank;
        }
        return blank;
    }

    /// <summary>The names of the atlas's sprites that start with prefix, sorted.</summary>
    internal List<string> GetListOfSprites(string prefix)
    {
        List<string> names = new List<string>();
        for (int i = 0; i < spriteList.Count; ++i)
        {
            UISpriteData sprite = spriteList[i];
            if (sprite != null && !string.IsNullOrEmpty(sprite.name) && (string.IsNullOrEmpty(prefix) || sprite.name.StartsWith(prefix, System.StringComparison.Ordinal)))
            {
                names.Add(sprite.name);
            }
        }
        names.Sort(System.StringComparer.Ordinal);
        return names;
    }
}
