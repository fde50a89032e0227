// Stand-in for NGUI (Unity UI plug-in): shows the atlas sprites whose names start with a prefix in turn, framesPerSecond a second.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public bool loop = true;

    private string m_Prefix = string.Empty;
    private readonly List<string> m_SpriteNames = new List<string>();
    private UISprite m_Sprite;
    private float m_Delta;
    private int m_Index;
    private bool m_Active = true;

    /// <summary>The prefix of the frames' sprite names; setting it reads the frames again.</summary>
    public string namePrefix
    {
        get { return m_Prefix; }
        set
        {
            if (m_Prefix != value)
            {
                m_Prefix = value ?? string.Empty;
                RebuildSpriteList();
            }
        }
    }

    public bool isPlaying
    {
        get { return m_Active; }
    }

    private void Start()
    {
        RebuildSpriteList();
    }

    private void Update()
    {
        if (!m_Active || m_SpriteNames.Count < 2 || framesPerSecond <= 0)
        {
            return;
        }
        m_Delta += RealTime.deltaTime;
        float rate = 1f / framesPerSecond;
        while (rate < m_Delta)
        {
            m_Delta = rate > 0f ? m_Delta - rate : 0f;
            if (++m_Index >= m_SpriteNames.Count)
            {
                m_Index = 0;
                m_Active = loop;
            }
            if (m_Active)
            {
                m_Sprite.spriteName = m_SpriteNames[m_Index];
            }
        }
    }

    /// <summary>Shows the first frame and plays from there.</summary>
    public void ResetToBeginning()
    {
        m_Active = true;
        m_Index = 0;
        m_Delta = 0f;
        if (m_Sprite != null && m_SpriteNames.Count > 0)
        {
            m_Sprite.spriteName = m_SpriteNames[m_Index];
        }
    }

    private void RebuildSpriteList()
    {
        if (m_Sprite == null)
        {
            m_Sprite = GetComponent<UISprite>();
        }
        m_SpriteNames.Clear();
        if (m_Sprite != null && m_Sprite.atlas != null)
        {
            m_SpriteNames.AddRange(m_Sprite.atlas.GetListOfSprites(m_Prefix));
        }
    }
}
