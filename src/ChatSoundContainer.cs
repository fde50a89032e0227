using System;
using System.Collections.Generic;
using Garrevex;
using LitJson;
using UnityEngine;

/// <summary>
/// The voice messages of the chat: per sound guid the clip data (filled when a message carries it or
/// GC_SendSoundData answers), its length in seconds and its channel; and the voice message being
/// recorded (channel, target, start time). When the speech SDK ends the recording, OnEndOfSpeech
/// sends the clip with its recognised text as a chat voice message.
/// </summary>
public class ChatSoundContainer
{
    private Dictionary<ulong, byte[]> m_SoundData = new Dictionary<ulong, byte[]>();
    private Dictionary<ulong, float> m_SoundDataLength = new Dictionary<ulong, float>();
    private Dictionary<ulong, EChannalType> m_SoundDataChannal = new Dictionary<ulong, EChannalType>();

    private bool m_IsSpeeching;
    private EChannalType m_SpeechChannal = EChannalType.INVALID;
    private long m_SpeechTarget = -1L;
    private float m_SpeechStartTime = -1f;
    // Length of the last recording, sent with its clip.
    private float m_SpeechTime;

    // Shorter recordings are dropped.
    private const float MinSpeechTime = 1f;

    public void CleanUp()
    {
        m_SoundData.Clear();
        m_SoundDataLength.Clear();
        m_SoundDataChannal.Clear();
        CancleSpeech();
    }

    public void AddChatSoundData(ulong nGuid, byte[] vSoundData)
    {
        if (vSoundData == null)
        {
            return;
        }
        m_SoundData[nGuid] = vSoundData;
    }

    public byte[] GetChatSoundData(ulong nGuid)
    {
        byte[] data;
        return m_SoundData.TryGetValue(nGuid, out data) ? data : null;
    }

    public void AddChatSoundDataLength(ulong nGuid, float fLength, EChannalType channal)
    {
        m_SoundDataLength[nGuid] = fLength;
        m_SoundDataChannal[nGuid] = channal;
    }

    /// <summary>
    /// Seconds of the clip; -1 for a guid that no message announced.
    /// </summary>
    public float GetChatSoundDataLength(ulong nGuid)
    {
        float fLength;
        return m_SoundDataLength.TryGetValue(nGuid, out fLength) ? fLength : -1f;
    }

    public EChannalType GetChatSoundDataChannal(ulong nGuid)
    {
        EChannalType channal;
        return m_SoundDataChannal.TryGetValue(nGuid, out channal) ? channal : EChannalType.INVALID;
    }

    /// <summary>
    /// The speech SDK offers no recorder on this device, so recording is not permitted.
    /// </summary>
    public bool IsRecordPermission()
    {
        return false;
    }

    public void BeginSpeech(EChannalType channal, long lTarget)
    {
        m_IsSpeeching = true;
        m_SpeechChannal = channal;
        m_SpeechTarget = lTarget;
        m_SpeechStartTime = Time.realtimeSinceStartup;
        m_SpeechTime = 0f;
    }

    /// <summary>
    /// Stops the recording; true when it was long enough to be sent (the SDK then calls OnEndOfSpeech).
    /// </summary>
    public bool EndSpeech()
    {
        if (!m_IsSpeeching)
        {
            return false;
        }
        m_SpeechTime = GetSpeechTime();
        m_IsSpeeching = false;
        m_SpeechStartTime = -1f;
        if (m_SpeechTime < MinSpeechTime)
        {
            m_SpeechChannal = EChannalType.INVALID;
            return false;
        }
        return true;
    }

    public void CancleSpeech()
    {
        m_IsSpeeching = false;
        m_SpeechChannal = EChannalType.INVALID;
        m_SpeechTarget = -1L;
        m_SpeechStartTime = -1f;
        m_SpeechTime = 0f;
    }

    /// <summary>
    /// Seconds recorded so far; 0 when nothing is recorded.
    /// </summary>
    public float GetSpeechTime()
    {
        if (!m_IsSpeeching || m_SpeechStartTime < 0f)
        {
            return 0f;
        }
        return Time.realtimeSinceStartup - m_SpeechStartTime;
    }

    /// <summary>
    /// The SDK's result of the ended recording: "text" is the recognised text, "data" the clip in
    /// base64. Sent on the channel (and to the target) the recording was begun for.
    /// </summary>
    public void OnEndOfSpeech(string jsonStr)
    {
        if (string.IsNullOrEmpty(jsonStr) || m_SpeechChannal == EChannalType.INVALID)
        {
            return;
        }

        byte[] sound = null;
        string text = string.Empty;
        try
        {
            JsonData jData = JsonMapper.ToObject(jsonStr);
            if (jData.Keys.Contains("text"))
            {
                text = jData["text"].ToString();
            }
            if (jData.Keys.Contains("data"))
            {
                sound = Convert.FromBase64String(jData["data"].ToString());
            }
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("OnEndOfSpeech: " + e.Message);
            return;
        }

        if (sound == null || sound.Length == 0)
        {
            return;
        }

        CG_ChatSoundMsg_Ask msg = new CG_ChatSoundMsg_Ask();
        msg.Message = text;
        msg.Sound = sound;
        msg.SoundDataLength = m_SpeechTime;
        msg.Channal = (int)m_SpeechChannal;
        if (m_SpeechTarget > 0)
        {
            msg.TargetId = m_SpeechTarget;
        }
        NetworkSystem.Instance.SendMessage(msg);

        m_SpeechChannal = EChannalType.INVALID;
        m_SpeechTarget = -1L;
    }
}
