/*
 * Holds one chat line's data (channel, text, link entries, sender identity and ranks, times, voice
 * clip, cross-server info, decoration ids) in an object that is reused through an ObjectPool.
 * CleanUp resets each message field to a sentinel, mostly -1, null or false, and empties the link
 * list in place. The constructor and every Init overload call it first, so a reused instance never
 * keeps values from its previous message. The Init overloads then fill different subsets:
 * hand-typed or server-sent player messages, system notices, voice messages, JSON records and
 * copies of another ChatInfo. InitPool must run before Recycle, which hands the instance back to
 * the stored pool.
 */
using System;
using System.Collections.Generic;
using Garrevex;

public class ChatInfo : IPoolAllocatedObject<ChatInfo>
{
    /// <summary>
    /// Stores the owning pool; Recycle dereferences it, so this must run before the first Recycle.
    /// </summary>
    public void InitPool(ObjectPool<ChatInfo> objPool)
    {
        m_Pool = objPool;
    }
    public ChatInfo Downcast()
    {
        return this;
    }
    public void Recycle()
    {
        m_Pool.Recycle(this);
    }

    public ChatInfo()
    {
        // Running CleanUp here also creates the link list, which the Init overloads append to
        // without a null check.
        CleanUp();
    }

    public void CleanUp()
    {
        m_Channal = EChannalType.INVALID;
        m_Contents = null;
        // The list is created once and cleared afterwards, so a pooled instance keeps one list
        // object for its whole life; a list assigned through the UrlData setter is cleared here as
        // well.
        if (m_UrlData == null)
        {
            m_UrlData = new List<UrlData>();
        }
        else
        {
            m_UrlData.Clear();
        }
        // -1 marks ids, levels and times as absent; the voice guid uses 0 instead, which
        // IsSoundChat reads as no clip.
        m_lGuid = -1;
        m_Name = null;
        m_Vip = 0;
        m_MenPai = -1;
        m_Level = -1;
        m_HuaShenLevel = -1;
        m_IsMainPlayerSend = false;
        m_AutoSend = false;
        m_lRecGuid = -1;
        m_lSendTime = -1;
        m_IsDataTime = false;
        m_lSoundDataGuid = 0;
        m_SoundData = null;
        m_fSoundDataLength = 0.0f;
        m_nWorldId = -1;
        m_ServerName = null;
        m_EmotionId = -1;
        m_HeadPeiShiId = -1;
        m_ChatPeiShiId = -1;
        m_Sex = -1;
        m_isRobot = false;
    }


    /// <summary>
    /// Full constructor-style setup for a player message. The list entries are appended to the own
    /// list rather than the caller's list being kept, so the caller may reuse or recycle its list
    /// afterwards. Without the two flags it is the main player's own message, typed by hand.
    /// </summary>
    public void Init(EChannalType type, string contents, List<UrlData> urlData, long lGuid, string name, int vip, int menPai, int nLevel, bool isMainPlayerSend = true, bool autoSend = false,
        long lRecGuid = -1, long lSendTime = -1, int nWorldId = -1, string strServerName = null,int nHeadId = -1, int nChatId = -1, int nEmotionId = -1,bool isRobot = false,int nHuaShenLevel = -1)
    {
        // Clearing first matters because the append below would otherwise add to link entries left
        // from the previous message.
        CleanUp();

        m_Channal = type;
        m_Contents = contents;
        if (urlData != null)
        {
            m_UrlData.AddRange(urlData);
        }
        m_lGuid = lGuid;
        m_Name = name;
        m_Vip = vip;
        m_MenPai = menPai;
        m_Level = nLevel;
        m_HuaShenLevel = nHuaShenLevel;
        m_IsMainPlayerSend = isMainPlayerSend;
        m_AutoSend = autoSend;
        m_lRecGuid = lRecGuid;
        m_lSendTime = lSendTime;
        m_IsDataTime = false;
        m_nWorldId = nWorldId;
        m_ServerName = strServerName;
        m_HeadPeiShiId = nHeadId;
        m_ChatPeiShiId = nChatId;
        m_EmotionId = nEmotionId;
        m_isRobot = isRobot;
    }
	
	public void SetSexData(int sex)
	{
		m_Sex = sex;
	}
    /// <summary>
    /// Rebuilds a message from a JSON record. Contents, UrlData, Name and SoundData are read only
    /// when their value is non-null; each other field read here is turned into a string and parsed
    /// with Convert or float.Parse. World id, server name, decoration ids, sex and the robot flag
    /// are not read and keep their CleanUp defaults.
    /// </summary>
    public void Init(LitJson.JsonData vData)
    {
        CleanUp();
        m_Channal = (EChannalType)Convert.ToInt32(vData["Channal"].ToString());
        if (vData["Contents"] != null)
        {
            m_Contents = vData["Contents"].ToString();
        }
        if (vData["UrlData"] != null)
        {
            // The parsed list is temporary: its entries are copied into this object's list and the
            // list itself goes to RecleUrlDataList, so it is not used after this.
            var UrlDataList = ChatTool.GetUrlDataFromString(vData["UrlData"].ToString());
            m_UrlData.AddRange(UrlDataList);
            ChatTool.RecleUrlDataList(UrlDataList);
        }
        m_lGuid = Convert.ToInt64(vData["Guid"].ToString());
        if (vData["Name"] != null)
        {
            m_Name = vData["Name"].ToString();
        }
        m_IsMainPlayerSend = Convert.ToBoolean(vData["IsMainPlayerSend"].ToString());
        m_AutoSend = Convert.ToBoolean(vData["AutoSend"].ToString());
        m_lRecGuid = Convert.ToInt64(vData["RecGuid"].ToString());
        m_lSendTime = Convert.ToInt64(vData["SendTime"].ToString());
        m_IsDataTime = Convert.ToBoolean(vData["IsDataTime"].ToString());

        // Read as an unsigned 64-bit value to match m_lSoundDataGuid; a negative number in the
        // record makes Convert.ToUInt64 throw.
        m_lSoundDataGuid = Convert.ToUInt64(vData["SoundDataGuid"].ToString());

        if (vData["SoundData"] != null)
        {
            m_SoundData = vData["SoundData"].ToString();
        }

        m_fSoundDataLength = float.Parse(vData["SoundDataLength"].ToString());
        m_Level = Convert.ToInt32(vData["Level"].ToString());
        m_HuaShenLevel = Convert.ToInt32(vData["HuaShenLevel"].ToString());
        m_MenPai = Convert.ToInt32(vData["MenPai"].ToString());
        m_Vip = Convert.ToInt32(vData["Vip"].ToString());

        m_EmotionId = Convert.ToInt32(vData["Emotion"].ToString());
    }

    /// <summary>
    /// Copies another ChatInfo into this one. Each link entry is passed through
    /// ChatTool.CloneUrlData instead of being shared; strings are shared, which is harmless since
    /// they are immutable. IsDataTime is not copied but taken from bIsDataTime.
    /// </summary>
    public void Init(ChatInfo vChatInfo, bool bIsDataTime = false)
    {
        CleanUp();

        m_Channal = vChatInfo.Channal;
        m_Contents = vChatInfo.Contents;
        for (var i = 0; i < vChatInfo.UrlData.Count; i++)
        {
            m_UrlData.Add(ChatTool.CloneUrlData(vChatInfo.UrlData[i]));
        }
        m_lGuid = vChatInfo.Guid;
		m_Name = vChatInfo.Name;
        
        m_MenPai = vChatInfo.MenPai;
        m_Level = vChatInfo.Level;
        m_HuaShenLevel = vChatInfo.HuaShenLevel;
        m_IsMainPlayerSend = vChatInfo.IsMainPlayerSend;
        m_AutoSend = vChatInfo.AutoSend;
        m_lRecGuid = vChatInfo.RecGuid;
        m_lSendTime = vChatInfo.SendTime;
        m_lSoundDataGuid = vChatInfo.SoundDataGuid;
        m_SoundData = vChatInfo.SoundData;
        m_fSoundDataLength = vChatInfo.SoundDataLength;


        m_IsDataTime = bIsDataTime;

        m_Vip = vChatInfo.Vip;
        m_nWorldId = vChatInfo.WorldId;
        m_ServerName = vChatInfo.ServerName;
        m_HeadPeiShiId = vChatInfo.HeadPeiShiId;
        m_ChatPeiShiId = vChatInfo.ChatPeiShiId;

        m_EmotionId = vChatInfo.EmotionId;
        m_isRobot = vChatInfo.IsRobot;
        m_Sex = vChatInfo.Sex;
    }


    /// <summary>
    /// Builds a line with no sender: ismessage true picks MSG, false picks SYS. Name becomes an
    /// empty string rather than null; guid and the two send flags repeat the CleanUp values.
    /// </summary>
    public void Init(string contents, bool ismessage, List<UrlData> urlData = null)
    {
        CleanUp();
        m_Channal = ismessage ? EChannalType.MSG : EChannalType.SYS;
        m_Contents = contents;
        if (urlData != null)
        {
            m_UrlData.AddRange(urlData);
        }
        m_lGuid = -1;
        m_Name = "";
        m_IsMainPlayerSend = false;
        m_AutoSend = false;
    }

    /// <summary>
    /// Only channel, text, optional name and links are set; every other field keeps its CleanUp
    /// default, so guid, level and send time read -1.
    /// </summary>
    public void Init(EChannalType type, string contents, string name = null, List<UrlData> url = null)
    {
        CleanUp();
        m_Channal = type;
        m_Contents = contents;
        m_Name = name;
        if(url != null)
        {
            m_UrlData.AddRange(url);
        }
        m_IsDataTime = false;
    }


    /// <summary>
    /// AutoSend is forced true whatever the caller passes, while IsRobot and Sex stay at their
    /// CleanUp defaults.
    /// </summary>
    public void Init(EChannalType type, string contents, long lGuid, string name, int vip, int menPai, int nLevel, bool isMainPlayerSend, long lRecGuid,
        long lSendTime,int nWorldId = -1, string strServerName = null, int nHeadId = -1, int nChatId = -1,int nEmotionId = -1,int nHuaShenLevel = -1)
    {
        CleanUp();
        m_Channal = type;
        m_Contents = contents;
        m_lGuid = lGuid;
        m_Name = name;
        m_Vip = vip;
        m_MenPai = menPai;
        m_Level = nLevel;
        m_HuaShenLevel = nHuaShenLevel;
        m_IsMainPlayerSend = isMainPlayerSend;
        m_lRecGuid = lRecGuid;
        m_lSendTime = lSendTime;
        m_AutoSend = true;
        m_IsDataTime = false;
        m_nWorldId = nWorldId;
        m_ServerName = strServerName;
        m_HeadPeiShiId = nHeadId;
        m_ChatPeiShiId = nChatId;
        m_EmotionId = nEmotionId;
    }



    /// <summary>
    /// Sets up a voice message: a clip guid above 0 or a non-null vSoundData makes IsSoundChat
    /// true. World id, server name and emotion are not set, so IsKuaFu reads false for these.
    /// </summary>
    public void Init(EChannalType type, string contents, long lGuid, string name, int vip, int menPai, int nLevel, bool isMainPlayerSend, long lSendTime,
         ulong lSoundDataGuid, float fSoundDataLength, string vSoundData = null, long lRecGuid = -1, int nHeadId = -1, int nChatId = -1,int nHuaShenLevel = -1)
    {
        CleanUp();
        m_Channal = type;
        m_Contents = contents;
        m_lGuid = lGuid;
        m_Name = name;
        m_Vip = vip;
        m_MenPai = menPai;
        m_Level = nLevel;
        m_HuaShenLevel = nHuaShenLevel;
        m_IsMainPlayerSend = isMainPlayerSend;
        m_lSendTime = lSendTime;
        m_lSoundDataGuid = lSoundDataGuid;
        m_SoundData = vSoundData;
        m_fSoundDataLength = fSoundDataLength;
        m_lRecGuid = lRecGuid;
        m_HeadPeiShiId = nHeadId;
        m_ChatPeiShiId = nChatId;
    }

    public int HeadPeiShiId { get { return m_HeadPeiShiId; } }
    public int ChatPeiShiId { get { return m_ChatPeiShiId; } }
    public int EmotionId { get { return m_EmotionId; } }
    public EChannalType Channal { get { return m_Channal; } set { m_Channal = value; } }
    public string Contents { get { return m_Contents; } set { m_Contents = value; } }
    public long Guid { get { return m_lGuid; } set { m_lGuid = value; } }
    public string Name { get { return m_Name; } set { m_Name = value; } }
    public bool IsRobot { get { return m_isRobot; } set { m_isRobot = value; } }
    public int Vip { get { return m_Vip; } set { m_Vip = value; } }

    /// <summary>
    /// Always an empty string; no field backs it.
    /// </summary>
    public string HeadInfo { get { return ""; } }
    public int Level { get { return m_Level; } }

    public int HuaShenLevel { get { return m_HuaShenLevel; } }
    public bool IsMainPlayerSend { get { return m_IsMainPlayerSend; } set { m_IsMainPlayerSend = value; } }
    public bool IsDataTime { get { return m_IsDataTime; } }
    /// <summary>
    /// The setter replaces the list object; a null assigned here is replaced by a new list at the
    /// next CleanUp.
    /// </summary>
    public List<UrlData> UrlData { get { return m_UrlData; } set { m_UrlData = value; } }
    public bool AutoSend { get { return m_AutoSend; } set { m_AutoSend = value; } }
    public long SendTime { get { return m_lSendTime; } set { m_lSendTime = value; } }
    public long RecGuid { get { return m_lRecGuid; } }
    public int MenPai { get { return m_MenPai; } }
    public ulong SoundDataGuid { get { return m_lSoundDataGuid; } }
    public string SoundData { get { return m_SoundData; } }
    public int WorldId { get { return m_nWorldId; } }
    public string ServerName { get { return m_ServerName; } }
    public float SoundDataLength { get { return m_fSoundDataLength; } }
	public int Sex { get { return m_Sex; } }

    public bool IsSoundChat
    {
        get
        {
            // Example: guid 0 with SoundData null is plain text; guid 5, or any non-null SoundData
            // even if empty, counts as voice.
            return this.m_lSoundDataGuid > 0 || this.m_SoundData != null;
        }
    }
    public bool IsKuaFu
    {
        get
        {
            // A main-player message with a server name still reads false, as does another player's
            // message whose server name is null or empty.
            return !this.IsMainPlayerSend && !string.IsNullOrEmpty(this.ServerName);
        }
    }


private EChannalType       m_Channal;
private string             m_Contents;
private List<UrlData>      m_UrlData;
private long			   m_lGuid;
private string             m_Name;
  
    private int m_Vip;
    private int m_MenPai;
    private int m_Level;
    private int m_HuaShenLevel;

    private bool m_IsMainPlayerSend;
    private bool m_AutoSend;

    private long m_lSendTime;

    private long m_lRecGuid;

    private bool m_IsDataTime = false;

    private ulong   m_lSoundDataGuid;
    private float   m_fSoundDataLength;
    private string  m_SoundData;

    private int     m_nWorldId;
    private string  m_ServerName;

    private int     m_EmotionId;

    private int m_HeadPeiShiId;
    private int m_ChatPeiShiId;
	
	private int m_Sex;

    private bool m_isRobot;

    /// <summary>
    /// Null until InitPool runs; CleanUp leaves it untouched, so the pool link survives each reuse.
    /// </summary>
    private ObjectPool<ChatInfo>    m_Pool;
}
