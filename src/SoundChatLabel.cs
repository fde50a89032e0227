/*
 * Fills one voice-and-text chat row from a ChatInfo and lays it out for either side of the
 * conversation. SetChatInfo resolves widget references and restores the cached base position and
 * width. SetChatBoardInfo then chains the header widgets horizontally from the channel label, and
 * AutoChangeSize resizes the bubble and voice bar from the text and the clip length. Clicking the
 * voice button plays stored audio or queues the clip by guid. The Event_PlayChatSound event,
 * matched on SoundDataGuid, starts the pulse tweens, and Update stops them once the clip length
 * has elapsed. Static tween references, shared by every row, let a new playback reset the previous
 * row's animation.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using System;
using System.Text;

class SoundChatLabel : ComponentBase
{
    private UILabel m_Label = null;
    private UILabel m_Channal = null;
    private UISprite mChannelBg = null;
    private UILabel m_VIPLabel = null;
    private UILabel m_UserName = null;
    private UILabel m_Level = null;
    private UISprite m_HeadIcon = null;
    private UISprite m_HeadPeiShi = null;
    private UISprite m_BackGround = null;
    private UISprite m_SoundSprite = null;
    private UILabel m_SoundLength = null;
    private UILabel m_SendTime = null;
    private TweenColor m_TweenColor = null;
    private TweenScale m_TweenScale = null;
    private UILabel m_FriendVip = null;       // Friend chat VIP display
    private UILabel m_ServerName = null;     // Show KuaFu Server Name
    private UISprite mShoutSpecialBg = null;

    private bool isRight = false;    //标识是左面还是右面
    /// <summary>
    /// Narrowest text width the bubble keeps, and also the voice bar width for a zero-length clip.
    /// </summary>
    private float MinWidth = 70f;
    /// <summary>
    /// Base x of the text label, captured in Awake. Init restores it because AutoChangeSize shifts
    /// local-player labels on every fill.
    /// </summary>
    private float LabelPosX = 0f;
    /// <summary>
    /// Height of one text line in pixels. AutoChangeSize treats text up to twice this as short and
    /// counts lines by dividing the label height by it.
    /// </summary>
    private int LabelHeight = 26;
    private int SoundSpriteHeight = 0;
    /// <summary>
    /// Unshrunk background width, captured in Awake and restored by Init so the width reduction in
    /// AutoChangeSize does not build up across refills.
    /// </summary>
    private int BackGroundWidth = 0;
    /// <summary>
    /// Full label width from Awake. Subtracting the printed text width from it gives the slack the
    /// bubble may lose.
    /// </summary>
    private int LabelWidth = 0;
    /// <summary>
    /// Voice bar width for a clip at or above the channel's maximum duration. Awake replaces the
    /// default with the sprite's own width.
    /// </summary>
    private float SoundMaxWidth = 190f;
    /// <summary>
    /// Sender guid, sent in the user-info request when the head icon is clicked.
    /// </summary>
    private long SendGuid = -1;
    /// <summary>
    /// Identifies this row's clip. OnPlaySound ignores events for any other guid; Init sets it to
    /// 0.
    /// </summary>
    private ulong SoundDataGuid = 0;
    /// <summary>
    /// Raw audio carried by the message; null means playback has to be queued by guid instead.
    /// </summary>
    private string SoundData = null;
    private bool IsPlaySound = false;
    private float PlayStartTime = 0;     // 当前播放语音的开始时间
    /// <summary>
    /// Clip length in seconds. It drives the length label, the voice bar width and how long Update
    /// keeps the tweens running.
    /// </summary>
    float SoundDataLength = 1f;
    float NameOffsetX = 4;
    float TimeOffsetX = 10;
    float VipPosX = -24;
    float KuaFuPosX = -80;
    float NormalPosX = -30;

    int Channel_Vip_Offset = 4;   // 频道和vip之间的距离
    int Vip_Name_Offset = 4;   //vip和name之间的距离
    int Name_Server_Offset = 6;     //name和server之间的距离
    int Server_Time_Offset = 6;     // server和time之间的距离

    string DianFengLvl = "DianFengLvl_00";            // 超过350级的显示 巅峰等级
    string NormalLvl = "DianFengLvl_01";     

    Vector3 m_ResetNamePos = Vector3.zero;      // friend chat 的name位置
    Vector3 m_ResetVipPos = Vector3.zero;      // friend chat 的vip位置
    Color32 m_ResetNameAndTimeColor = new Color32(208, 187, 128, 255);    // friend chat 的name和time 的color

    /// <summary>
    /// Looked up on each access rather than cached.
    /// </summary>
    private ChatManager ChatManager
    {
        get
        {
            return GameManager.gameManager.ChatManager;
        }
    }

    /// <summary>
    /// Reads widget references by fixed slot index from the AttributeList on this object. Slots 5
    /// and 16 are not read, and slots 17 and 18 are read only when the list has at least 19
    /// entries, so a shorter list leaves both backgrounds null. It also hooks the head-icon and
    /// voice buttons and decides friend-chat mode.
    /// </summary>
    void InitInspector()
    {
        AttributeList mainAttribute = transform.GetComponent<AttributeList>();

        List<GameObject> gameObjList = mainAttribute.m_lstGameObj;

        if (gameObjList[0] != null)
        {
            m_Label = gameObjList[0].GetComponent<UILabel>();
        }

        if (gameObjList[1] != null)
        {
            m_Channal = gameObjList[1].GetComponent<UILabel>();
        }

        if (gameObjList[2] != null)
        {
            m_VIPLabel = gameObjList[2].GetComponent<UILabel>();
        }

        if (gameObjList[3] != null)
        {
            m_UserName = gameObjList[3].GetComponent<UILabel>();
        }

        if (gameObjList[4] != null)
        {
            m_Level = gameObjList[4].GetComponent<UILabel>();
        }

        if (gameObjList[6] != null)
        {
            m_HeadIcon = gameObjList[6].GetComponent<UISprite>();
        }

        if (gameObjList[7] != null)
        {
            m_HeadPeiShi = gameObjList[7].GetComponent<UISprite>();
        }

        if (gameObjList[8] != null)
        {
            m_BackGround = gameObjList[8].GetComponent<UISprite>();
        }

        if (gameObjList[9] != null)
        {
            m_SoundSprite = gameObjList[9].GetComponent<UISprite>();
        }

        if (gameObjList[10] != null)
        {
            m_SoundLength = gameObjList[10].GetComponent<UILabel>();
        }

        if (gameObjList[11] != null)
        {
            m_SendTime = gameObjList[11].GetComponent<UILabel>();
        }

        if (gameObjList[12] != null)
        {
            m_TweenColor = gameObjList[12].GetComponent<TweenColor>();
        }

        if (gameObjList[13] != null)
        {
            m_TweenScale = gameObjList[13].GetComponent<TweenScale>();
        }

        if (gameObjList[14] != null)
        {
            m_FriendVip = gameObjList[14].GetComponent<UILabel>();
        }

        if (gameObjList[15] != null)
        {
            m_ServerName = gameObjList[15].GetComponent<UILabel>();
        }

        if (gameObjList.Count >= 19)
        {
            if (gameObjList[17] != null)
            {
                mChannelBg = gameObjList[17].GetComponent<UISprite>();
            }
            if (gameObjList[18] != null)
            {
                mShoutSpecialBg = gameObjList[18].GetComponent<UISprite>();
            }
        }

        if (mainAttribute.m_lstUIButton[0] != null)
        {
            EventDelegate.Add(mainAttribute.m_lstUIButton[0].onClick, OnHeadIconBtnClick);
        }

        if (mainAttribute.m_lstUIButton[1] != null)
        {
            EventDelegate.Add(mainAttribute.m_lstUIButton[1].onClick, OnSoundBtnClick);
        }

        // Exactly three ints switch on friend-chat mode: index 0 is the shared y, index 1 the name
        // x and index 2 the VIP x. Any other count turns it off. Example: values 12, 80, 40 place
        // the name at (80, 12) and the VIP at (40, 12).
        List<int> vList = mainAttribute.m_lstIntValue;
        if (vList.Count == 3)
        {
            m_IsFriendChat = true;

            m_ResetNamePos = new Vector3(vList[1], vList[0], 0);
            m_ResetVipPos = new Vector3(vList[2], vList[0], 0);
        }
        else { m_IsFriendChat = false; }
    }

    public override void Awake()
    {
        InitInspector();

        // These cached sizes are the layout defaults, taken before any message changes the
        // widgets. Init and AutoChangeSize depend on them.
        LabelPosX = m_Label.transform.localPosition.x;
        SoundSpriteHeight = m_SoundSprite.height;
        BackGroundWidth = m_BackGround.width;
        LabelWidth = m_Label.width;
        SoundMaxWidth = m_SoundSprite.width;

        // Registers the play-sound listener directly from Awake; OnDestroy removes it again
        // through OnDisable.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<ulong>(EEventType.Event_PlayChatSound, OnPlaySound);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<ulong>(EEventType.Event_PlayChatSound, OnPlaySound);
    }

    public override void Update()
    {
        // Does nothing unless a clip is playing. Once Time.time passes the start by more than
        // SoundDataLength, it clears the flag and resets the tweens. Example: for a 3.4 s clip
        // started at 20.0, the reset happens on the first update after 23.4.
        if (!IsPlaySound) return;

        if (Time.time - PlayStartTime > SoundDataLength)
        {
            IsPlaySound = false;
            ResetTween(m_TweenColor, m_TweenScale);
        }
    }

    /// <summary>
    /// Order matters. Init resets position and width before layout, and isRight is set only after
    /// SetChatBoardInfo. That call therefore reads the sender side from chatInfo directly,
    /// while AutoChangeSize reads the new isRight value.
    /// </summary>
    public void SetChatInfo(ChatInfo chatInfo)
    {
        // Runs again on every fill, so references are re-read even when the row is reused.
        InitInspector();

        SendGuid = chatInfo.Guid;
        Init();
        SetChatBoardInfo(chatInfo);
        SetPeiShiInfo(chatInfo);

        isRight = chatInfo.IsMainPlayerSend;

        AutoChangeSize(chatInfo.Channal);
    }

    /// <summary>
    /// Clears per-message state so a reused row carries nothing over: label x, background width and
    /// the clip fields. If the text label is missing, it logs and returns before touching any of
    /// them.
    /// </summary>
    void Init()
    {
        if (m_Label == null) 
        {
            LogModule.ErrorLog("MyChatLabel : memeber 'label' is Null!!");
            return; 
        }
        Vector3 vector3 = m_Label.transform.localPosition;
        vector3.x = LabelPosX;
        m_Label.transform.localPosition = vector3;

        if (m_BackGround != null)
        {
            m_BackGround.width = BackGroundWidth;
        }
        
        SoundDataGuid = 0;
        SoundData = null;
        IsPlaySound = false;
    }

    /// <summary>
    /// Lays the header out as a chain that starts at the channel label. Each visible widget is
    /// placed at pos, and pos then moves by that widget's width plus a gap: leftward for the local
    /// player's messages (nDirection -1) and rightward for others. Example: with the channel label
    /// at x 100 and 40 wide, a local sender's VIP label goes to x 56. Hidden VIP or server labels
    /// do not advance pos, so later widgets close the gap.
    /// </summary>
    void SetChatBoardInfo(ChatInfo chatInfo)
    {
        Vector3 pos = Vector3.zero;

        if(m_Channal)
        {
            pos = m_Channal.transform.localPosition;
        }        

        int nDirection = chatInfo.IsMainPlayerSend ? -1 : 1;
        // Index into ChatNameColor: 1 for private messages, 0 for every other channel.
        int channelId = (chatInfo.Channal == EChannalType.PRIVATE) ? 1 : 0;

        if (m_Channal != null)
        {
            m_Channal.text = ChatTool.GetChannelLabel(chatInfo.Channal);

            pos.x += nDirection * (m_Channal.width + Channel_Vip_Offset);

            if (mChannelBg)
            {
                mChannelBg.spriteName = ChatTool.GetChannalSprite(chatInfo.Channal);
                mChannelBg.MakePixelPerfect();
            }

            // God General Display Shout is Special
            if (chatInfo.Channal == EChannalType.SHOUT)
            {
                // Shout rows hide the channel text, mirror the channel background for the local
                // player and show the extra shout background. The else branch undoes all three, so
                // a reused row does not keep them.
                m_Channal.enabled = false;

                if (mChannelBg)
                {
                    mChannelBg.flip = chatInfo.IsMainPlayerSend ? UIBasicSprite.Flip.Horizontally : UIBasicSprite.Flip.Nothing;
                }

                if (mShoutSpecialBg)
                {
                    mShoutSpecialBg.alpha = 1;
                }
            }
            else
            {
                m_Channal.enabled = true;

                if (mChannelBg)
                {
                    mChannelBg.flip = UIBasicSprite.Flip.Nothing;
                }

                if (mShoutSpecialBg)
                {
                    mShoutSpecialBg.alpha = 0;
                }
            }
        }

        if (m_VIPLabel != null)
        {
            // Hidden when Vip is 0 or below, and then pos does not move past it.
            m_VIPLabel.gameObject.SetActive(chatInfo.Vip > 0);

			if (chatInfo.Vip > 0)
			{
				StringBuilder builder = MyStrBuilder.Get();
				builder.Append("V");
				builder.Append(chatInfo.Vip);
				string msg = builder.ToString();
				MyStrBuilder.Recycle(builder);
                UIManager.SetLabel(m_VIPLabel, msg);
                
				m_VIPLabel.transform.localPosition = pos;
                pos.x += nDirection * (m_VIPLabel.width + Vip_Name_Offset);

                // GodGeneral Changes m_VIPLabel Position
                if (m_IsFriendChat)
                {
                    // Friend chat moves the label to the fixed position from the int list. By this
                    // point pos has already advanced by the VIP width.
                    m_VIPLabel.transform.localPosition = m_ResetVipPos;
                }
			}
        }

        if (m_UserName != null) 
        {
            UIManager.SetLabel(m_UserName, chatInfo.Name);
            UIManager.SetLabelColor(m_UserName, ColorManager.ChatNameColor[channelId]);

            m_UserName.transform.localPosition = pos;
            pos.x += nDirection * (m_UserName.width + Name_Server_Offset);

            // GodGeneral Change Friend Chat Name Color to Gold
            if (m_IsFriendChat)
            {
                // As with the VIP label, the fixed friend-chat position replaces the chained one
                // after pos has already advanced.
                m_UserName.transform.localPosition = m_ResetNamePos;
                m_UserName.color = m_ResetNameAndTimeColor;
            }
        }

        if (m_ServerName != null)
        {
            m_ServerName.gameObject.SetActive(chatInfo.IsKuaFu);

            if (chatInfo.IsKuaFu)
            {
                StringBuilder strBuilder = MyStrBuilder.Get();
                strBuilder.Append("[");
                strBuilder.Append(chatInfo.ServerName);
                strBuilder.Append("]");
                string msg = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);
                UIManager.SetLabel(m_ServerName, msg);
                UIManager.SetLabelColor(m_ServerName, ColorManager.ChatNameColor[channelId]);

                m_ServerName.transform.localPosition = pos;
                pos.x += nDirection * (m_ServerName.width + Server_Time_Offset);
            }
        }

        if (m_SendTime != null) 
        {
            // SendTime is read as DateTime ticks and shown as zero-padded hours and minutes, for
            // example 9:05 becomes 09:05. No date part is shown.
            DateTime sendTime = new DateTime(chatInfo.SendTime);
            StringBuilder strBuilder = MyStrBuilder.Get();

            if (sendTime.Hour < 10)
                strBuilder.Append(0);
            strBuilder.Append(sendTime.Hour);
            strBuilder.Append(":");
            if (sendTime.Minute < 10)
                strBuilder.Append(0);
            strBuilder.Append(sendTime.Minute);
            string msg = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            UIManager.SetLabel(m_SendTime, msg);
            UIManager.SetLabelColor(m_SendTime, ColorManager.ChatNameColor[channelId]);

            // Last widget in the chain, so pos is not advanced further.
            m_SendTime.transform.localPosition = pos;


            // GodGeneral Change Friend Chat Name Color to Gold
            if (m_IsFriendChat)
            {
                m_SendTime.color = m_ResetNameAndTimeColor;
            }
        }

        if (m_HeadIcon != null)
        {
            GameManager.Instance.SetHeadIcon(m_HeadIcon, chatInfo.MenPai, chatInfo.Sex);
        }

        if (m_Level != null)
        {
            // Levels above 350 show only the excess, with the peak-level sprite: 372 shows 22.
            // Exactly 350 still shows 350 with the normal sprite.
            bool IsDianFeng = chatInfo.Level > 350;
            UIManager.SetLabel(m_Level,IsDianFeng ? (chatInfo.Level - 350).ToString() : chatInfo.Level.ToString());

            UISprite tLvlImage = m_Level.GetComponentInChildren<UISprite>();
            if (tLvlImage != null)
            {
                UIManager.SetSprite(tLvlImage, (IsDianFeng) ? DianFengLvl : NormalLvl);
            }
            
        }

        SoundDataGuid = chatInfo.SoundDataGuid;
        SoundData = chatInfo.SoundData;
        SoundDataLength = chatInfo.SoundDataLength;

        // Convert.ToInt32 rounds to the nearest whole number, with halves going to even, and the
        // floor of 1 keeps very short clips from showing 0. For example, 0.4 shows 1, 2.5 shows 2
        // and 3.6 shows 4.
        if (m_SoundLength != null)
        {
            UIManager.SetLabel(m_SoundLength
                , Mathf.Max(1, Convert.ToInt32(SoundDataLength)) + Utils.Second);
        }

        // Empty content hides the text object.
        if (string.IsNullOrEmpty(chatInfo.Contents))
        {
            m_Label.gameObject.SetActive(false);
        }
        else
        {
            m_Label.gameObject.SetActive(true);

            bool bIsServer = chatInfo.Guid > 0;
            // The second argument is 2 when Guid is positive and 0 otherwise; the low bit is
            // always 0 here. The returned colour prefix is placed in front of the contents.
            string strColor = ChatTool.GetChannalColor(chatInfo.Channal, Convert.ToInt32(bIsServer) << 1 | 0);

            strColor += chatInfo.Contents;

            UIManager.SetLabel(m_Label, strColor);
        }
    }

    /// <summary>
    /// 设置配饰的皮肤ID
    /// </summary>
    private void SetPeiShiInfo(ChatInfo vInfo)
    {
        //设置自己的皮肤
        if (m_HeadPeiShi != null)
        {
            PeiShiDatacs.SetPeiShi_Head(m_HeadPeiShi, vInfo.HeadPeiShiId);
            m_HeadPeiShi.MakePixelPerfect();
        }

        //设置聊天背景
        if (m_BackGround != null)
        {
            // The final argument tells the skin setter whether the bubble belongs to the local
            // player.
            if (vInfo.IsMainPlayerSend)
                PeiShiDatacs.SetPeiShi_Chat(m_BackGround, vInfo.ChatPeiShiId, true);
            else
                PeiShiDatacs.SetPeiShi_Chat(m_BackGround, vInfo.ChatPeiShiId, false);
        }
    }

    void AutoChangeSize(Garrevex.EChannalType type)
    {
        // Measures the printed text with the label's own font settings. The bubble then shrinks by
        // whichever slack is smaller: unused label width or unused voice-bar width. The voice bar
        // is interpolated between MinWidth and SoundMaxWidth by clip length over the channel's
        // maximum duration, which is 10 s when no table row exists. Example: with SoundMaxWidth
        // 190, a 5 s clip on a 10 s channel gives a bar 130 wide; with LabelWidth 300 and text 100
        // wide, dif_x is min(200, 60) = 60.
        if (m_BackGround != null) 
        {
            // GodGeneral Change Calculate Text Widget -> Calculate Words 
            ChatTool.SetUpNGUIText(m_Label);
            Vector2 textSize = NGUIText.CalculatePrintedSize(m_Label.text);

            float labelWidth = Mathf.Max(MinWidth, textSize.x);

            float MaxSpeechDuration = 10;
            Tab_ChatLimit chatLimitData = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)type);
            if (chatLimitData != null)
            {
                MaxSpeechDuration = chatLimitData.MaxSpeechDuration;
            }
            // Truncates toward zero, so a 4.9 s clip counts as 4 here while the length label
            // rounds it to 5.
            int nLength = (int)SoundDataLength;

            float LenghtRate = Mathf.Min(1f, nLength / MaxSpeechDuration);
            float soundSpriteWidth = (1 - LenghtRate) * MinWidth + LenghtRate * SoundMaxWidth;

            float dif_x = Mathf.Min(LabelWidth - labelWidth, SoundMaxWidth - soundSpriteWidth);

            // Only text of at most two lines (52 px with the default line height) shrinks the
            // bubble. For the local player, the label also moves right by the same dif_x.
            if (textSize.y <= LabelHeight * 2)
            {
                if (isRight)
                {
                    m_Label.transform.localPosition += new Vector3(dif_x, 0, 0);
                }

                // Disabling the label here marks the row as voice-only for the height step below;
                // it is re-enabled at the end.
                if (string.IsNullOrEmpty(m_Label.text))
                {
                    m_Label.enabled = false;
                }

                m_BackGround.width -= (int)dif_x;
            }


            m_SoundSprite.width = (int)soundSpriteWidth;

            // Voice-only rows get a fixed height of 60, and the shout background gets 115.
            if (!m_Label.enabled)
            {
                m_BackGround.height = 60;

                if (mShoutSpecialBg)
                {
                    mShoutSpecialBg.height = 115;
                }
            }
            else
            {
                // GodGeneral Change Calculate Text Widget -> Calculate Words 
                int LabelPosY = LabelHeight * (m_Label.height / LabelHeight - 1);
                // Each line past the first adds LabelHeight, counted by integer division. Example:
                // a 52 px label adds 26, giving a background height of 116 and a shout background
                // height of 164.
                m_BackGround.height = 90 + LabelPosY;

                if (mShoutSpecialBg)
                {
                    mShoutSpecialBg.height = 90 + 48 + LabelPosY;
                }
            }

            // Restores the label so the next fill starts with it enabled.
            m_Label.enabled = true;
        }
    }

    /// <summary>
    /// 语音按钮响应
    /// </summary>
    public void OnSoundBtnClick()
    {
        // Does nothing while Utils.IsInOtherWorld returns true. When stopRcmAudioBySoundGuid
        // returns true for this clip, the click ends there. Otherwise the previously animated row
        // is reset and the clip is played from its stored data or queued by guid. The animation
        // here waits for the Event_PlayChatSound event.
        if (Utils.IsInOtherWorld()) return;

        if (ChatManager.stopRcmAudioBySoundGuid(SoundDataGuid)) return;

        //reset tween
        ResetTween(sTweenColor, sTweenScale);

        if (SoundData != null)
        {
            ChatManager.playPcmAudioWithData(SoundData, SoundDataGuid);
        }
        else
        {
            ChatManager.AddSoundQueue(SoundDataGuid);
        }
    }

    /// <summary>
    /// 语音按钮响应
    /// </summary>
    public void FriendOnSOundBtnClick()
    {
        // Same flow without the IsInOtherWorld check. When data is present, it starts the
        // animation immediately instead of waiting for the event; queued clips still rely on the
        // event.
        if (ChatManager.stopRcmAudioBySoundGuid(SoundDataGuid)) return;

        //reset tween
        ResetTween(sTweenColor, sTweenScale);

        if (SoundData != null)
        {
            ChatManager.playPcmAudioWithData(SoundData, SoundDataGuid);
            FriendOnPlaySound();
        }
        else
        {
            ChatManager.AddSoundQueue(SoundDataGuid);
        }
    }

    private void FriendOnPlaySound()
    {
        // Records the start time that Update checks, restarts both tweens from the beginning and
        // publishes them as the shared current tweens, so the next playback anywhere can reset
        // them.
        IsPlaySound = true;
        PlayStartTime = Time.time;

        m_TweenColor.ResetToBeginning();
        m_TweenColor.PlayForward();
        m_TweenScale.ResetToBeginning();
        m_TweenScale.PlayForward();

        sTweenColor = m_TweenColor;
        sTweenScale = m_TweenScale;
    }

    /// <summary>
    /// 播放语音
    /// </summary>
    void OnPlaySound(ulong guid)
    {
        // Every row receives the broadcast; only the row holding the matching clip guid animates.
        if (SoundDataGuid != guid) return;

        IsPlaySound = true;
        PlayStartTime = Time.time;

        m_TweenColor.ResetToBeginning();
        m_TweenColor.PlayForward();
        m_TweenScale.ResetToBeginning();
        m_TweenScale.PlayForward();

        sTweenColor = m_TweenColor;
        sTweenScale = m_TweenScale;
    }

    /// <summary>
    /// Shared by all rows: the tweens of the most recently started playback, reset before another
    /// clip plays.
    /// </summary>
    static TweenColor sTweenColor = null;
    static TweenScale sTweenScale = null;

    void ResetTween(TweenColor tColor, TweenScale tScale)
    {
        // Uses the static fields only as a null check. It resets the tweens passed in, setting
        // each value back to its from value and disabling the tween.
        if (sTweenColor != null)
        {
            tColor.value = tColor.from;
            tColor.enabled = false;

        }
        if (sTweenScale != null)
        {
            tScale.value = tScale.from;
            tScale.enabled = false;
        }
    }

    public void OnHeadIconBtnClick()
    {
		// Plays a fixed sound effect and stores the head icon's position, in the space of the
		// first UIRoot, in ChatUrlPosition. It then asks the server for the sender's info by
		// SendGuid.
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        // GodGeneral Change Position of Button befor click
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_HeadIcon.cachedTransform.TransformPoint(Vector3.zero));
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;

        CG_ChatUserInfo_Ask vNetData = new CG_ChatUserInfo_Ask();
        vNetData.Guid = SendGuid;
        NetworkSystem.Instance.SendMessage(vNetData);
    }
    /// <summary>
    /// Set only by InitInspector from the int list count. When true, the VIP and name labels take
    /// fixed positions, and the name and time take the gold colour.
    /// </summary>
    private bool m_IsFriendChat = false;        // 控制友人发的信息 的UI变化
}
