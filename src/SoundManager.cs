using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Plays the game's sounds through AudioSources on one GameObject that lives across scenes: one
/// source for the background music and one per playing sound effect. Sounds are Tab_Sounds rows;
/// their clips load through the host's loader (SoundLoadtask) and are cached by sound Id. Volumes
/// come from PlayerPreferenceData (BGMVolume, SFXVolume) times the row's own Volume.
/// </summary>
public class SoundManager
{
    /// <summary>One sound effect that is waiting for its clip or delay, or playing.</summary>
    private class SoundEffectItem
    {
        public int m_SoundId;
        public Tab_Sounds m_Tab;
        public float m_VolumeRate;
        public AudioSource m_Source;
        public float m_PlayTime;
        public bool m_Started;
        public bool m_Paused;
    }

    private GameObject m_SoundRoot;
    private AudioSource m_BGMSource;
    private readonly List<SoundEffectItem> m_SoundEffects = new List<SoundEffectItem>();
    private readonly List<AudioSource> m_FreeSources = new List<AudioSource>();
    private readonly Dictionary<int, AudioClip> m_ClipCache = new Dictionary<int, AudioClip>();
    private readonly HashSet<int> m_LoadingClips = new HashSet<int>();

    private bool m_EnableBGM = true;
    private bool m_EnableSFX = true;
    private bool m_BGMPaused;
    private bool m_SFXPaused;

    private int m_CurBGMId = -1;
    private int m_NextBGMId = -1;
    private float m_BGMFadeOutTime;
    private float m_BGMFadeInTime;
    private float m_BGMFadeTimer;
    private bool m_BGMFadingOut;
    private bool m_BGMFadingIn;

    private int m_GuideSoundId = -1;
    private int m_NpcSoundId = -1;

    public bool EnableBGM
    {
        get { return m_EnableBGM; }
        set
        {
            m_EnableBGM = value;
            if (!m_EnableBGM)
            {
                StopBGM();
            }
        }
    }

    public bool EnableSFX
    {
        get { return m_EnableSFX; }
        set
        {
            m_EnableSFX = value;
            if (!m_EnableSFX)
            {
                StopAllSoundEffect();
            }
        }
    }

    public void Awake()
    {
        m_SoundRoot = new GameObject("SoundManager");
        Object.DontDestroyOnLoad(m_SoundRoot);
        m_BGMSource = m_SoundRoot.AddComponent<AudioSource>();
        m_BGMSource.playOnAwake = false;
        m_BGMSource.loop = true;

        m_EnableBGM = PlayerPreferenceData.SystemMusic == 1;
        m_EnableSFX = PlayerPreferenceData.SystemSoundEffect == 1;
    }

    /// <summary>Runs once a frame: music fades, delayed effects, and sources of finished effects.</summary>
    public void FixedUpdate()
    {
        UpdateBGMFade();

        for (int i = m_SoundEffects.Count - 1; i >= 0; i--)
        {
            SoundEffectItem item = m_SoundEffects[i];
            if (item.m_Paused)
            {
                continue;
            }
            if (!item.m_Started)
            {
                AudioClip clip;
                if (Time.time >= item.m_PlayTime && m_ClipCache.TryGetValue(item.m_SoundId, out clip))
                {
                    StartSoundEffect(item, clip);
                }
                continue;
            }
            if (item.m_Source == null || !item.m_Source.isPlaying)
            {
                RecycleSoundEffect(i);
            }
        }
    }

    /// <summary>The sound-effect volume the host uses for its own sounds; 0 while effects are off.</summary>
    public float GetSoundVolume()
    {
        if (!m_EnableSFX || m_SFXPaused)
        {
            return 0f;
        }
        return PlayerPreferenceData.SFXVolume;
    }

    #region 背景音乐

    /// <summary>
    /// Plays sound nSoundId as background music. A different piece already playing fades out over
    /// fFadeOutTime seconds first; the new one fades in over fFadeInTime seconds.
    /// </summary>
    public void PlayBGMusic(int nSoundId, float fFadeOutTime, float fFadeInTime)
    {
        if (!m_EnableBGM || m_BGMSource == null)
        {
            return;
        }
        Tab_Sounds tab = DataInstance<Tab_Sounds>.Instance.GetDataById(nSoundId);
        if (tab == null)
        {
            return;
        }
        if (nSoundId == m_CurBGMId && m_BGMSource.isPlaying && !m_BGMFadingOut)
        {
            return;
        }
        m_NextBGMId = nSoundId;
        m_BGMFadeInTime = fFadeInTime;
        m_BGMFadeOutTime = fFadeOutTime;
        if (m_BGMSource.isPlaying && fFadeOutTime > 0f)
        {
            m_BGMFadingOut = true;
            m_BGMFadingIn = false;
            m_BGMFadeTimer = 0f;
        }
        else
        {
            m_BGMSource.Stop();
            StartNextBGM();
        }
        LoadClip(tab);
    }

    public void StopBGM()
    {
        m_NextBGMId = -1;
        m_CurBGMId = -1;
        m_BGMFadingIn = false;
        m_BGMFadingOut = false;
        m_BGMPaused = false;
        if (m_BGMSource != null)
        {
            m_BGMSource.Stop();
            m_BGMSource.clip = null;
        }
    }

    /// <summary>Pauses the music (e.g. while a voice message records or plays).</summary>
    public void BGMPause()
    {
        if (m_BGMSource != null && m_BGMSource.isPlaying)
        {
            m_BGMSource.Pause();
            m_BGMPaused = true;
        }
    }

    /// <summary>Resumes music paused by BGMPause.</summary>
    public void BGMGoesOn()
    {
        if (!m_BGMPaused)
        {
            return;
        }
        m_BGMPaused = false;
        if (m_EnableBGM && m_BGMSource != null && m_BGMSource.clip != null)
        {
            m_BGMSource.Play();
        }
    }

    public void OnChaneVolume_BGM(float fVolume)
    {
        if (m_BGMSource == null)
        {
            return;
        }
        Tab_Sounds tab = DataInstance<Tab_Sounds>.Instance.GetDataById(m_CurBGMId);
        m_BGMSource.volume = fVolume * (tab != null ? tab.Volume : 1f);
    }

    /// <summary>Drops the cached clips of background music that is not playing now.</summary>
    public void UnLoadBGMCache()
    {
        List<int> lstRemove = new List<int>();
        foreach (KeyValuePair<int, AudioClip> pair in m_ClipCache)
        {
            if (pair.Key == m_CurBGMId || pair.Key == m_NextBGMId)
            {
                continue;
            }
            Tab_Sounds tab = DataInstance<Tab_Sounds>.Instance.GetDataById(pair.Key);
            if (tab != null && tab.IsSceneBGM)
            {
                lstRemove.Add(pair.Key);
            }
        }
        for (int i = 0; i < lstRemove.Count; i++)
        {
            m_ClipCache.Remove(lstRemove[i]);
        }
    }

    private void UpdateBGMFade()
    {
        if (m_BGMSource == null)
        {
            return;
        }
        if (m_BGMFadingOut)
        {
            m_BGMFadeTimer += Time.deltaTime;
            Tab_Sounds curTab = DataInstance<Tab_Sounds>.Instance.GetDataById(m_CurBGMId);
            float fFull = GetBGMVolume(curTab);
            float fRate = m_BGMFadeOutTime > 0f ? Mathf.Clamp01(m_BGMFadeTimer / m_BGMFadeOutTime) : 1f;
            m_BGMSource.volume = fFull * (1f - fRate);
            if (fRate >= 1f)
            {
                m_BGMFadingOut = false;
                m_BGMSource.Stop();
                StartNextBGM();
            }
            return;
        }
        if (m_NextBGMId >= 0)
        {
            StartNextBGM();
        }
        if (m_BGMFadingIn)
        {
            m_BGMFadeTimer += Time.deltaTime;
            Tab_Sounds curTab = DataInstance<Tab_Sounds>.Instance.GetDataById(m_CurBGMId);
            float fRate = m_BGMFadeInTime > 0f ? Mathf.Clamp01(m_BGMFadeTimer / m_BGMFadeInTime) : 1f;
            m_BGMSource.volume = GetBGMVolume(curTab) * fRate;
            if (fRate >= 1f)
            {
                m_BGMFadingIn = false;
            }
        }
    }

    /// <summary>Starts the music waiting in m_NextBGMId once its clip has loaded.</summary>
    private void StartNextBGM()
    {
        AudioClip clip;
        if (m_NextBGMId < 0 || !m_ClipCache.TryGetValue(m_NextBGMId, out clip))
        {
            return;
        }
        Tab_Sounds tab = DataInstance<Tab_Sounds>.Instance.GetDataById(m_NextBGMId);
        m_CurBGMId = m_NextBGMId;
        m_NextBGMId = -1;
        if (clip == null || tab == null || !m_EnableBGM)
        {
            return;
        }
        m_BGMSource.clip = clip;
        m_BGMSource.loop = tab.IsLoop;
        m_BGMFadeTimer = 0f;
        m_BGMFadingIn = m_BGMFadeInTime > 0f;
        m_BGMSource.volume = m_BGMFadingIn ? 0f : GetBGMVolume(tab);
        if (!m_BGMPaused)
        {
            m_BGMSource.Play();
        }
    }

    private float GetBGMVolume(Tab_Sounds tab)
    {
        return PlayerPreferenceData.BGMVolume * (tab != null ? tab.Volume : 1f);
    }

    #endregion

    #region 音效

    /// <summary>
    /// Plays sound nSoundId once (or looped, as its row says) at fVolumeRate times its volume,
    /// after the row's Delay in seconds. Nothing plays while sound effects are off.
    /// </summary>
    public void PlaySoundEffect(int nSoundId, float fVolumeRate = 1f)
    {
        if (!m_EnableSFX || m_SoundRoot == null)
        {
            return;
        }
        Tab_Sounds tab = DataInstance<Tab_Sounds>.Instance.GetDataById(nSoundId);
        if (tab == null)
        {
            return;
        }
        SoundEffectItem item = new SoundEffectItem();
        item.m_SoundId = nSoundId;
        item.m_Tab = tab;
        item.m_VolumeRate = fVolumeRate;
        item.m_PlayTime = Time.time + tab.Delay;
        item.m_Paused = m_SFXPaused;
        m_SoundEffects.Add(item);
        LoadClip(tab);
    }

    /// <summary>The same for callers that hold the sound id as an unsigned number.</summary>
    public void PlaySoundEffect(uint nSoundId, float fVolumeRate = 1f)
    {
        PlaySoundEffect((int)nSoundId, fVolumeRate);
    }

    /// <summary>Plays the sound whose id is the value of the sound enum nSoundId (SOUNDID, MEffectID ...).</summary>
    public void PlaySoundEffect(System.Enum nSoundId, float fVolumeRate = 1f)
    {
        PlaySoundEffect(System.Convert.ToInt32(nSoundId), fVolumeRate);
    }

    /// <summary>Plays a guide voice; a guide voice still playing stops first.</summary>
    public void PlayGuideSound(int nSoundId)
    {
        if (m_GuideSoundId >= 0)
        {
            StopSoundEffect(m_GuideSoundId);
        }
        m_GuideSoundId = nSoundId;
        PlaySoundEffect(nSoundId, 1f);
    }

    /// <summary>Plays an NPC's voice; the voice of the NPC talked to before stops first.</summary>
    public void PlayerNpcSound(int nSoundId)
    {
        if (m_NpcSoundId >= 0)
        {
            StopSoundEffect(m_NpcSoundId);
        }
        m_NpcSoundId = nSoundId;
        PlaySoundEffect(nSoundId, 1f);
    }

    /// <summary>Stops every playing or waiting effect of sound nSoundId.</summary>
    public void StopSoundEffect(int nSoundId)
    {
        for (int i = m_SoundEffects.Count - 1; i >= 0; i--)
        {
            if (m_SoundEffects[i].m_SoundId == nSoundId)
            {
                RecycleSoundEffect(i);
            }
        }
        if (m_GuideSoundId == nSoundId)
        {
            m_GuideSoundId = -1;
        }
        if (m_NpcSoundId == nSoundId)
        {
            m_NpcSoundId = -1;
        }
    }

    public void StopAllSoundEffect()
    {
        for (int i = m_SoundEffects.Count - 1; i >= 0; i--)
        {
            RecycleSoundEffect(i);
        }
        m_GuideSoundId = -1;
        m_NpcSoundId = -1;
    }

    /// <summary>Pauses every effect; effects asked for while paused wait until SoundEffectGosOn.</summary>
    public void SoundEffectPause()
    {
        m_SFXPaused = true;
        for (int i = 0; i < m_SoundEffects.Count; i++)
        {
            SoundEffectItem item = m_SoundEffects[i];
            item.m_Paused = true;
            if (item.m_Source != null)
            {
                item.m_Source.Pause();
            }
        }
    }

    public void SoundEffectGosOn()
    {
        m_SFXPaused = false;
        for (int i = 0; i < m_SoundEffects.Count; i++)
        {
            SoundEffectItem item = m_SoundEffects[i];
            item.m_Paused = false;
            if (item.m_Started && item.m_Source != null)
            {
                item.m_Source.Play();
            }
        }
    }

    public void OnChangeVolume_SFX(float fVolume)
    {
        for (int i = 0; i < m_SoundEffects.Count; i++)
        {
            SoundEffectItem item = m_SoundEffects[i];
            if (item.m_Source != null)
            {
                item.m_Source.volume = fVolume * item.m_Tab.Volume * item.m_VolumeRate;
            }
        }
    }

    /// <summary>How many effects whose clip has the given name are playing now.</summary>
    public int GetPlaySoundCount(string strClipName)
    {
        int nCount = 0;
        for (int i = 0; i < m_SoundEffects.Count; i++)
        {
            AudioSource source = m_SoundEffects[i].m_Source;
            if (source != null && source.isPlaying && source.clip != null && source.clip.name == strClipName)
            {
                nCount++;
            }
        }
        return nCount;
    }

    private void StartSoundEffect(SoundEffectItem item, AudioClip clip)
    {
        if (clip == null)
        {
            // The clip does not exist: the effect is dropped on the next pass.
            item.m_Started = true;
            return;
        }
        AudioSource source;
        if (m_FreeSources.Count > 0)
        {
            source = m_FreeSources[m_FreeSources.Count - 1];
            m_FreeSources.RemoveAt(m_FreeSources.Count - 1);
        }
        else
        {
            source = m_SoundRoot.AddComponent<AudioSource>();
            source.playOnAwake = false;
        }
        source.clip = clip;
        source.loop = item.m_Tab.IsLoop;
        source.volume = PlayerPreferenceData.SFXVolume * item.m_Tab.Volume * item.m_VolumeRate;
        source.Play();
        item.m_Source = source;
        item.m_Started = true;
    }

    private void RecycleSoundEffect(int nIndex)
    {
        SoundEffectItem item = m_SoundEffects[nIndex];
        m_SoundEffects.RemoveAt(nIndex);
        if (item.m_Source != null)
        {
            item.m_Source.Stop();
            item.m_Source.clip = null;
            m_FreeSources.Add(item.m_Source);
            item.m_Source = null;
        }
    }

    #endregion

    /// <summary>Loads the row's clip once through the host's loader; a missing clip is cached as null.</summary>
    private void LoadClip(Tab_Sounds tab)
    {
        int nSoundId = tab.Id;
        if (m_ClipCache.ContainsKey(nSoundId) || m_LoadingClips.Contains(nSoundId))
        {
            return;
        }
        m_LoadingClips.Add(nSoundId);
        SoundLoadtask task = new SoundLoadtask(tab.FullPathName, (AudioClip clip) =>
        {
            m_LoadingClips.Remove(nSoundId);
            m_ClipCache[nSoundId] = clip;
            if (nSoundId == m_NextBGMId && !m_BGMFadingOut)
            {
                StartNextBGM();
            }
        });
        AssetBundleManager abManager = GameManager.gameManager != null ? GameManager.gameManager.ABManager : null;
        if (abManager != null)
        {
            abManager.AddLoadTask(task);
        }
        else
        {
            task.Execute();
        }
    }
}
