/*
 * Renders one chat entry in an NGUI interface: a header with channel, VIP, name, server, time,
 * level and head icon, a body whose emoticon codes become animated sprites and whose link ranges
 * become clickable URL markup, and a background resized to the text. SetChatInfo is the main path:
 * it binds child references, lays out the header, applies decorations, builds the text, resizes,
 * then shows a big emoticon and the time. Building the text runs Init, SetUrlData, a name prefix,
 * MakeEmotionEnabled and ReplaceUrlData in turn. Each edit that changes the text's length passes
 * the change to ChatTool.ResetUrlDataStartPosition, so the stored link positions follow the text.
 * Whether a ChatWindow was passed in changes much of the layout, and taps on the label or the head
 * icon lead to link handling or a player-info request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Component on a chat entry prefab; its child widgets and sizes come from the attribute list read
/// in InitInspector.
/// </summary>
public class MyChatLabel : ComponentBase
{
    /// <summary>
    /// Two full-width spaces. Each emoticon code in the text is replaced by this string to reserve
    /// its slot, and Init measures it to seed the line height and SPACE_WIDTH.
    /// </summary>
    private string SPACE_STRING = "　　";

    /// <summary>
    /// Stays -1 until SetChatInfo copies chatInfo.Guid; OnHeadIconBtnClick sends it in the
    /// user-info request.
    /// </summary>
    private long SendGuid = -1L;
    
    public UILabel MyLabel { get { return mLabel; } }
    
    // 聊天内容
    private UILabel mLabel;
    // 装着聊天表情的容器
    private Transform mEmotionRoot;
    
    private UILabel mChannal;        // 频道
    private UISprite mChannelBg;     // 频道背景
    private UILabel mVIPLabel;       // vip
    private UILabel mName;          // 玩家名称
    private UILabel mLevel;         // 玩家等级
    private UISprite mHeadIcon;      // 头像
    private UISprite mHeadPeiShi;    // 头像背景
    private UISprite mBackGround;    // 背景板
    private int LabelHeight = 26;   // 每行label高度 同时关系着表情的位置
    private int LabelWidth = 300;   // 同时关系着换行的位置
    /// <summary>
    /// Cloned only when mEmotionRoot has fewer children than the emoticons in the current message.
    /// </summary>
    private GameObject EmotionPrefab;
    private string RETURN_STRING = "\n";
    /// <summary>
    /// Seven-character placeholder put in front of the text when a chat window is set; SetText
    /// later recolors it fully transparent so it keeps room for the channel label drawn over it.
    /// </summary>
    private string ChannelReplaceStr = "*******";

    /// <summary>
    /// Recomputed in Awake from the row height; it is used as both the width and the height of each
    /// inline emoticon sprite.
    /// </summary>
    private int EmotionWidth = 32;
    /// <summary>
    /// Lifts each inline emoticon up from the row bottom computed in CalculateEmotionSpace.
    /// </summary>
    private int EmotionOffsetY = 9;
    /// <summary>
    /// Added to the big emoticon sprite's size to give the background size in SetBigEmotion.
    /// </summary>
    private int BigEmotionOffsetX = 40;
    private int BigEmotionOffsetY = 30;

    private UISprite m_SoundSprite;

    private UILabel m_SendTime;

    private UILabel m_ServerName;

    private bool isRight;

    private UISprite mBigEmotionSp;

    private UISprite mShoutSpecialBg;

    private UILabel m_Time;
    
    /// <summary>
    /// Gaps placed between header pieces as SetChatBoardInfo moves a cursor from the channel label
    /// along the row.
    /// </summary>
    private int Channel_Vip_Offset = 4;
    private int Vip_Name_Offset = 4;
    private int Name_Server_Offset = 6;
    private int Server_Time_Offset = 6;

    /// <summary>
    /// Sprite names for the level badge, chosen by level thresholds in SetChatBoardInfo.
    /// </summary>
    private string DianFengLvl = "DianFengLvl_00";
    private string NormalLvl = "DianFengLvl_01";
    private string HuaShenLvl = "DianFengLvl_03";
    
    private float SPACE_WIDTH;

    private float m_ChatTextHeight;  //用于标记所有chatLabel高度
    private List<UrlData> m_UrlDataList;      //用来存储所有的url含数据
    private bool IsContainName;          //作为标记 用于只有一行时  其余行前向前补空白
    private int BackGroundWidth;  //保存还没修改前的背景板大小
    private int LabelPosX;   //保存chatlabelx坐标
    /// <summary>
    /// Default row-independent background height; the third int in the attribute list overrides it,
    /// and AutoChangeSize adds whole rows on top.
    /// </summary>
    private int m_BaseHeight = 42;           //保存chatLabelBaseHight   
    /// <summary>
    /// Speaker x offset captured in Awake; SetText adds the measured prefix width to it.
    /// </summary>
    private float SoundSpriteOffsetX; //保存喇叭的偏移   
    
    /// <summary>
    /// Non-null when the entry sits in a chat window. This adds the channel placeholder, puts the
    /// name into the text, turns off drag scrolling and blocks big emoticons.
    /// </summary>
    private ChatWindow m_ChatWindow;

    /// <summary>
    /// Child named "Sprite" under the label, looked up once and cached by SetFriendApperance.
    /// </summary>
    private GameObject mSprite;
    
    /// <summary>
    /// The last ChatInfo given to SetChatInfo. OnClickLabel edits its UrlData and re-renders from
    /// it, and OnHeadIconBtnClick copies it.
    /// </summary>
    private ChatInfo m_CacheChatInfo;
    
    public ChatInfo CacheChatInfo
    {
        get { return m_CacheChatInfo; }
    }

    private Obj_MainPlayer vMainPlayer { get { return ObjManager.Instance.MainPlayer; } }

    private ChatManager ChatManager {get{return GameManager.gameManager.ChatManager;}}

    #region InitInspector
    /// <summary>
    /// Maps fixed slots of the attribute list to fields. Slots 0 to 17 are indexed directly, so a
    /// list shorter than 18 entries throws, and slot 18 is read only if present. A null slot leaves
    /// the field as it was. Both Awake and SetChatInfo run this method.
    /// </summary>
    private void InitInspector()
    {
        AttributeList vList = GetAttrList();
        List<GameObject> lstGameObj = vList.m_lstGameObj;
        if(lstGameObj[0] != null)
        {
            mLabel = lstGameObj[0].GetComponent<UILabel>();
        }

        if (lstGameObj[1] != null)
        {
            mEmotionRoot = lstGameObj[1].transform;
        }
        
        if(lstGameObj[2] != null)
        {
            mChannal = lstGameObj[2].GetComponent<UILabel>();
        }

        if (lstGameObj[3] != null)
        {
            mVIPLabel = lstGameObj[3].GetComponent<UILabel>();
        }

        if(lstGameObj[4] != null)
        {
            mName = lstGameObj[4].GetComponent<UILabel>();
        }

        if(lstGameObj[5] != null)
        {
            mLevel = lstGameObj[5].GetComponent<UILabel>();
        }

        if (lstGameObj[7] != null)
        {
            mHeadIcon = lstGameObj[7].GetComponent<UISprite>();
        }

        if(lstGameObj[8] != null)
        {
            mHeadPeiShi = lstGameObj[8].GetComponent<UISprite>();
        }

        if (lstGameObj[9] != null)
        {
            mBackGround = lstGameObj[9].GetComponent<UISprite>();
        }
        
        if (lstGameObj[10] != null)
        {
            EmotionPrefab = lstGameObj[10];
        }

        if (lstGameObj[11] != null)
        {
            m_SoundSprite = lstGameObj[11].GetComponent<UISprite>();
        }

        if (lstGameObj[12] != null)
        {
            m_SendTime = lstGameObj[12].GetComponent<UILabel>();
        }

        if (lstGameObj[14] != null)
        {
            m_ServerName = lstGameObj[14].GetComponent<UILabel>();
        }

        if (lstGameObj[16] != null)
        {
            mChannelBg = lstGameObj[16].GetComponent<UISprite>();
        }

        if(lstGameObj[17] != null)
        {
            mShoutSpecialBg = lstGameObj[17].GetComponent<UISprite>();
        }

        if (mBackGround != null)
        {
            // The big emoticon sprite is found by child name under the background, so without a
            // background it stays null and SetBigEmotion does nothing.
            Transform trans = mBackGround.transform.Find("BigEmotion");
            if (trans != null)
            {
                mBigEmotionSp = trans.GetComponent<UISprite>();
            }
        }

        // Ints are read in order, and each one only if the one before it exists; for example a
        // list of {30} changes only LabelHeight, while {30, 280} also changes LabelWidth.
        if (vList.m_lstIntValue.Count > 0)
        {
            LabelHeight = vList.m_lstIntValue[0];

            if (vList.m_lstIntValue.Count > 1)
            {
                LabelWidth = vList.m_lstIntValue[1];

                if (vList.m_lstIntValue.Count > 2)
                {
                    m_BaseHeight = vList.m_lstIntValue[2];
                }
            }
        }

        if (vList.m_lstUIButton.Count > 0)
        {
            UIButton btn = vList.m_lstUIButton[0];
            if (btn != null)
            {
                // Clearing first keeps a single head-click handler, even though this method runs
                // in Awake and again on every SetChatInfo.
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(this.OnHeadIconBtnClick));
            }
        }

        if (lstGameObj.Count > 18)
        {
            if (lstGameObj[18] != null)
            {
                m_Time = lstGameObj[18].GetComponent<UILabel>();
            }
        }
    }

    #endregion
    
    /// <summary>
    /// Order matters here. isRight, m_CacheChatInfo and m_ChatWindow must be set before
    /// SetChatBoardInfo reads them, and SetChatBoardInfo sets IsContainName, which SetText reads.
    /// SetText must fill the label before AutoChangeSize measures it, and SetBigEmotion comes after
    /// so its background size wins. Any exception is logged with the message contents and not
    /// rethrown, so the entry can be left partly filled.
    /// </summary>
    public void SetChatInfo(ChatInfo chatInfo, ChatWindow chatWindow)
    {
        try
        {
            InitInspector();
            isRight = chatInfo.IsMainPlayerSend;
            m_CacheChatInfo = chatInfo;
            SetChatWindow(chatWindow);
            SetChatBoardInfo(chatInfo);
            SetPeiShiInfo(chatInfo);
            SetText(chatInfo);
            AutoChangeSize();
            SetBigEmotion(chatInfo.EmotionId);
            SendGuid = chatInfo.Guid;
            SetTime(chatInfo);
           
        }
        catch(Exception ex)
        {
            LogModule.ErrorLog(chatInfo.Contents);
            LogModule.ErrorLog(ex.ToString());
        }
    }

    /// <summary>
    /// Reads SendTime as DateTime ticks and writes zero-padded hours and minutes, so 9:05 becomes
    /// "09:05". The pooled builder is recycled after ToString.
    /// </summary>
    private void SetTime(ChatInfo chatInfo)
    {
        if (m_Time != null)
        {
            DateTime time = new DateTime(chatInfo.SendTime);
            StringBuilder strbuilder = MyStrBuilder.Get();
            if (time.Hour < 10)
            {
                strbuilder.Append("0");
            }
            strbuilder.Append(time.Hour);

            strbuilder.Append(":");
            if (time.Minute < 10)
            {
                strbuilder.Append("0");
            }
            strbuilder.Append(time.Minute);

            string msg = strbuilder.ToString();
            MyStrBuilder.Recycle(strbuilder);
            UIManager.SetLabel(m_Time,msg);
        }
    }

    private void SetChatWindow(ChatWindow window)
    {
        m_ChatWindow = window;
        if (window != null)
        {
            //聊天窗口中的文本点击不会触发url
            //原因：该节点需要作为拖动的响应，而该拖动会自动抢焦点，导致无法点击链接
            UIDragScrollView drag = this.transform.GetComponent<UIDragScrollView>();
            if (drag != null)
            {
                drag.enabled = false;
            }
        }
    }

    /// <summary>
    /// Stores the label x and background width so Init can restore them, because AutoChangeSize
    /// shifts and shrinks them relative to their current values. With LabelHeight 26 and spacingY
    /// 0, EmotionWidth becomes (26 - 0) * 2 - 2 = 50.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        LabelPosX = (int)mLabel.transform.localPosition.x;
        EmotionWidth = (LabelHeight - mLabel.spacingY) * 2 - 2;
        if (mBackGround != null)
        {
            BackGroundWidth = mBackGround.width;
        }

        if (m_SoundSprite != null)
        {
            SoundSpriteOffsetX = m_SoundSprite.transform.localPosition.x;
        }
    }

    /// <summary>
    /// Friend-list styling: a fixed font size and white text, with the "Sprite" child and all
    /// inline emoticons hidden. The collider is then resized to the restyled label.
    /// </summary>
    public void SetFriendApperance()
    {
        mLabel.fontSize = 22;
        mLabel.color = Color.white;
        if (null == mSprite)
        {
            mSprite = mLabel.transform.Find("Sprite").gameObject;
        }
        mSprite.SetActive(false);
        mEmotionRoot.gameObject.SetActive(false);

        mLabel.GetComponent<UIWidget>().ResizeCollider();
    }

    /// <summary>
    /// Resets the entry before new text is laid out. It restores the Awake position and width,
    /// hides the speaker and every pooled emoticon child for reuse, and clears the link list. It
    /// measures SPACE_STRING with the label's font settings to seed m_ChatTextHeight. If the label
    /// or the emoticon root is missing, it logs and returns before any of this.
    /// </summary>
    private void Init()
    {
        // 参数检查
        if (mLabel == null)
        {
            LogModule.ErrorLog("MyChatLabel : memeber 'label' is Null!!");
            return;
        }

        if (mEmotionRoot == null)
        {
            LogModule.ErrorLog("MyChatLabel : memeber 'mEmotionRoot' is Null!!");
            return;
        }

        Vector3 pos = mLabel.transform.localPosition;
        pos.x = LabelPosX;
        mLabel.transform.localPosition = pos;

        if (mBackGround != null)
        {
            mBackGround.width = BackGroundWidth;
        }

        if (m_SoundSprite != null)
        {
            m_SoundSprite.gameObject.SetActive(false);
        }

        mLabel.text = "";
        if (m_UrlDataList == null)
        {
            m_UrlDataList = new List<UrlData>();
        }

        for (int i = 0; i < mEmotionRoot.childCount; i++)
        {
            mEmotionRoot.GetChild(i).gameObject.SetActive(false);
        }
        m_UrlDataList.Clear();

        // 准备测量字符
        ChatTool.SetUpNGUIText(mLabel);
        Vector2 vector = NGUIText.CalculatePrintedSize(SPACE_STRING);
        m_ChatTextHeight = vector.y;
        SPACE_WIDTH = vector.x;

        // Assigning onClick replaces any earlier handler, so repeated Init calls register the
        // click once.
        UIEventListener.Get(mLabel.gameObject).onClick = OnClickLabel;
        NGUITools.AddWidgetCollider(mLabel.gameObject);
    }

    /// <summary>
    /// A tap with no link under it asks the chat window to open the chat UI. For a link, its
    /// position in UIRoot space is stored in PlayerDataPool.ChatUrlPosition, and the link string is
    /// passed to ChatTool.OnClickLink. Whether the skill-tree window is open and whether this is a
    /// "right" prefab decide the second argument.
    /// </summary>
    public void OnClickLabel(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        Vector3 vPos = UICamera.lastWorldPosition;
        string urlstr = mLabel.GetUrlAtPosition(vPos);
        if (string.IsNullOrEmpty(urlstr))
        {
            if (null != m_ChatWindow)
            {
                m_ChatWindow.OnShowChatUIBtnOnClick();
            }
            return;
        }

        Vector3 point = Vector3.zero;
        UrlData temp = ChatTool.GetUrlDataByUrlstr(m_UrlDataList, urlstr);
        if (temp != null)
        {
            ChatTool.GetUrlPositionInLabel(mLabel, ChatTool.GetFullUrlString(temp), out point, true);
        }
        // If no stored record matches the link string, point stays zero and the label's own origin
        // is stored.
        point = UIRoot.list[0].transform.InverseTransformPoint(mLabel.cachedTransform.TransformPoint(point));
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = point;

        // After a RailCopy link is clicked, the first RailCopy record in the cached info becomes
        // RailCopyNull, and the entry is re-rendered and saved, so later renders no longer show it
        // as RailCopy.
        if (temp != null && temp.UrlType == (int)Garrevex.EChatUrlType.RailCopy && m_CacheChatInfo != null)
        {
            if (m_CacheChatInfo.UrlData != null && m_CacheChatInfo.UrlData.Count > 0)
            {
                for (int i = 0; i < m_CacheChatInfo.UrlData.Count; i++)
                {
                    if (m_CacheChatInfo.UrlData[i].UrlType == (int)Garrevex.EChatUrlType.RailCopy)
                    {
                        m_CacheChatInfo.UrlData[i].UrlType = (int)Garrevex.EChatUrlType.RailCopyNull;
                        break;
                    }
                }
            }

            SetText(m_CacheChatInfo);
            AutoChangeSize();
            GameManager.gameManager.FriendManager.SaveSysMsg();
        }

        if (UIManager.GetUIByUIInfo((int)UIInfo.SkillTreeWnd) != null)
        {
            // IsRight also sets PlayerDataPool.FriendTip as a side effect.
            if (IsRight())
            {
                ChatTool.OnClickLink(urlstr, false, m_CacheChatInfo.IsKuaFu);
                return;
            }
            else
            {
                ChatTool.OnClickLink(urlstr, true, m_CacheChatInfo.IsKuaFu);
                return;
            }
        }
        else
        {
            if(m_CacheChatInfo == null)
            {
                ChatTool.OnClickLink(urlstr, true, false);
            }
            else
            {
                ChatTool.OnClickLink(urlstr, true, m_CacheChatInfo.IsKuaFu,
                m_CacheChatInfo);
            }
        }
    }

    public void SetNameLevelColorOnFriend()
    {
        Color32 color = new Color32(208, 187, 128, 255);
        mName.color = color;
        m_SendTime.color = color;
    }

    #region 聊天板部分
    /// <summary>
    /// Lays out the header row. IsContainName is false when the name is empty, or when there is no
    /// chat window and the sender is a player with Guid &gt; 0 or a robot. In that case the name
    /// shows only in mName and is not repeated in the text.
    /// </summary>
    private void SetChatBoardInfo(ChatInfo chatInfo)
    {
        IsContainName = !string.IsNullOrEmpty(chatInfo.Name);
        if ((chatInfo.Guid > 0 && m_ChatWindow == null) || (chatInfo.IsRobot && m_ChatWindow == null))
        {
            IsContainName = false;
        }

        Vector3 vPos = Vector3.zero;
        if (mChannal != null)
        {
            vPos = mChannal.transform.localPosition;
        }

        // Own messages lay the header out leftward from the channel (-1), others rightward (+1).
        // The value is read from CacheChatInfo, which SetChatInfo has just set.
        int dir = CacheChatInfo.IsMainPlayerSend ? -1 : +1;

        //添加信息所属，0为聊天窗口、1为好友界面
        int lie = 0;
        // The name-color index depends on the cloned prefab's object name, so any other instance
        // name keeps index 0.
        if (chatInfo.Channal == EChannalType.PRIVATE || chatInfo.Channal == EChannalType.FRIENDSYS)
        {
            switch (gameObject.name)
            {
                case "ChatFriendleft(Clone)":
                    lie = 1;
                    break;
                case "ChatFriendright(Clone)":
                    lie = 2;
                    break;
                case "ChatFriendSystem(Clone)":
                    lie = 1;
                    break;
            }
        }
        if (mChannal != null)
        {
            mChannal.text = ChatTool.GetChannelLabel(chatInfo.Channal);
            // Moves the cursor past the channel; with the channel at x 10, width 40 and offset 4,
            // the next piece goes to 54 for others and -34 for own messages.
            vPos.x += dir * (mChannal.width + Channel_Vip_Offset);

            if (mChannelBg)
            {
                mChannelBg.spriteName = ChatTool.GetChannalSprite(chatInfo.Channal);
                mChannelBg.MakePixelPerfect();
            }
            // Shout messages hide the channel text but keep its background and show the special
            // shout background. Outside a chat window, own shouts get the background flipped
            // horizontally.
            if (chatInfo.Channal == EChannalType.SHOUT)
            {
                mChannal.enabled = false;
                if (m_ChatWindow == null && mChannelBg)
                {
                    mChannelBg.flip = isRight ? UIBasicSprite.Flip.Horizontally : UIBasicSprite.Flip.Nothing;
                }
                if (mShoutSpecialBg)
                {
                    mShoutSpecialBg.alpha = 1;
                }
            }
            else
            {
                mChannal.enabled = true;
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

        if (mVIPLabel != null)
        {
            mVIPLabel.gameObject.SetActive(chatInfo.Vip > 0);
            // VIP 5 is shown as "V5". The label moves only when a channel label exists, because
            // the cursor starts from its position.
            if (chatInfo.Vip > 0)
            {
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("V");
                sb.Append(chatInfo.Vip);

                string vipStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(mVIPLabel, vipStr);
                if (mChannal != null)
                {
                    mVIPLabel.transform.localPosition = vPos;
                    vPos.x += dir * (mVIPLabel.width + Vip_Name_Offset);
                }
            }
        }

        if (mName != null)
        {
            UIManager.SetLabel(mName, chatInfo.Name);
            UIManager.SetLabelColor(mName, ColorManager.ChatNameColor[lie]);
            if (mChannal != null)
            {
                mName.transform.localPosition = vPos;
                vPos.x += dir * (mName.width + Name_Server_Offset);
            }
        }

        if(m_ServerName != null)
        {
            // Cross-server senders get their server name in brackets, colored like the name.
            m_ServerName.gameObject.SetActive(chatInfo.IsKuaFu);
            if(chatInfo.IsKuaFu)
            {
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("[");
                sb.Append(chatInfo.ServerName);
                sb.Append("]");
                string strSName= sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(m_ServerName, strSName);
                UIManager.SetLabelColor(m_ServerName, ColorManager.ChatNameColor[lie]);
                if (mChannal != null)
                {
                    m_ServerName.transform.localPosition = vPos;
                    vPos.x += dir * (m_ServerName.width + Server_Time_Offset);
                }
            }
        }

        if (m_SendTime != null)
        {
            DateTime time = new DateTime(chatInfo.SendTime);
            StringBuilder sb = MyStrBuilder.Get();
            if (time.Hour < 10)
            {
                sb.Append("0");
            }
            sb.Append(time.Hour);

            sb.Append(":");
            if (time.Minute < 10)
            {
                sb.Append("0");
            }
            sb.Append(time.Minute);

            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_SendTime, str);
            UIManager.SetLabelColor(m_SendTime, ColorManager.ChatNameColor[lie]);
            // The system friend prefab keeps its own time position, so only other prefabs move the
            // time to the cursor.
            if (!gameObject.name.Equals("ChatFriendSystem(Clone)"))
            {
                m_SendTime.transform.localPosition = vPos;
            }
        }

        GameManager.Instance.SetHeadIcon(mHeadIcon, chatInfo.MenPai, chatInfo.Sex);

        // Levels above 350 show the excess with the DianFeng badge, so 420 shows "70". HuaShen
        // takes priority when HuaShenLevel > 0 and Level >= 1000. If the level has no child
        // sprite, the method returns here and skips the drag toggle below.
        if (mLevel != null)
        {
            bool isDianfeng = chatInfo.Level > 350;
            bool isHuashen = chatInfo.HuaShenLevel > 0 && chatInfo.Level >= 1000;
            UISprite dianfeng = mLevel.GetComponentInChildren<UISprite>();
            if (null == dianfeng)
                return;
            if (isHuashen)
            {
                UIManager.SetLabel(mLevel, chatInfo.HuaShenLevel.ToString());
                UIManager.SetSprite(dianfeng, HuaShenLvl);
            }
            else if (isDianfeng)
            {
                UIManager.SetLabel(mLevel, (chatInfo.Level - 350).ToString());
                UIManager.SetSprite(dianfeng, DianFengLvl);
            }
            else
            {
                UIManager.SetLabel(mLevel, chatInfo.Level.ToString());
                UIManager.SetSprite(dianfeng, NormalLvl);
            }
        }

        UIDragScrollView dragSview = gameObject.GetComponent<UIDragScrollView>();
        if (dragSview != null)
        {
            // Drag scrolling stays on only outside a chat window, matching SetChatWindow.
            dragSview.enabled = m_ChatWindow == null;
        }
    }

    /// <summary>
    /// Applies the sender's head and bubble decoration ids; the bool picks the own-message or
    /// other-message bubble variant.
    /// </summary>
    private void SetPeiShiInfo(ChatInfo vInfo)
    {
        if(mHeadPeiShi != null)
        {
            PeiShiDatacs.SetPeiShi_Head(mHeadPeiShi, vInfo.HeadPeiShiId);
            mHeadPeiShi.MakePixelPerfect();
        }
        if(mBackGround != null)
        {
            if(vInfo.IsMainPlayerSend)
            {
                PeiShiDatacs.SetPeiShi_Chat(mBackGround, vInfo.ChatPeiShiId, true);
            }
            else
            {
                PeiShiDatacs.SetPeiShi_Chat(mBackGround, vInfo.ChatPeiShiId, false);
            }
        } 
    }

    /// <summary>
    /// Fixed shout-style header for guild horn messages without a ChatInfo. It always lays out
    /// rightward and has no HuaShen, server or time handling. It also turns off the head icon's
    /// collider, so tapping the head does nothing.
    /// </summary>
    public void SetChatBoardInfoForGuildHorn(int vipLvl, string playerName, int playerLevel, int menpai, int sex)
    {
        Vector3 vPos = Vector3.zero;
        if (mChannal != null)
        {
            vPos = mChannal.transform.localPosition;
        }

        int dir = 1;

        int lie = 0;
        
        if (mChannal != null)
        {
            mChannal.text = ChatTool.GetChannelLabel(EChannalType.SHOUT);
            vPos.x += dir * (mChannal.width + Channel_Vip_Offset);

            if (mChannelBg)
            {
                mChannelBg.spriteName = ChatTool.GetChannalSprite(EChannalType.SHOUT);
                mChannelBg.MakePixelPerfect();
            }
                      
            mChannal.enabled = false;
            mChannelBg.flip = UIBasicSprite.Flip.Nothing;

            if (mShoutSpecialBg)
            {
                mShoutSpecialBg.alpha = 1;
            }
        }

        if (mVIPLabel != null)
        {
            mVIPLabel.gameObject.SetActive(vipLvl > 0);
            if (vipLvl > 0)
            {
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("V");
                sb.Append(vipLvl);

                string vipStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(mVIPLabel, vipStr);
                if (mChannal != null)
                {
                    mVIPLabel.transform.localPosition = vPos;
                    vPos.x += dir * (mVIPLabel.width + Vip_Name_Offset);
                }
            }
        }

        if (mName != null)
        {
            UIManager.SetLabel(mName, playerName);
            UIManager.SetLabelColor(mName, ColorManager.ChatNameColor[lie]);
            if (mChannal != null)
            {
                mName.transform.localPosition = vPos;
                vPos.x += dir * (mName.width + Name_Server_Offset);
            }
        }
      
        GameManager.Instance.SetHeadIcon(mHeadIcon, menpai, sex);

        mHeadIcon.GetComponent<BoxCollider>().enabled = false;
        
        if (mLevel != null)
        {
            bool isDianfeng = playerLevel > 350;
            UIManager.SetLabel(mLevel, isDianfeng ? (playerLevel - 350).ToString() : playerLevel.ToString());
            UISprite dianfeng = mLevel.GetComponentInChildren<UISprite>();
            if (null != dianfeng)
            {
                UIManager.SetSprite(dianfeng, isDianfeng ? DianFengLvl : NormalLvl);
            }
        }
    }
    #endregion


    #region 聊天内容
    
    /// <summary>
    /// Sets raw text without emoticon or link processing, then resizes the background.
    /// </summary>
    public void SetTextForGuildHorn(string str)
    {
        Init();
        string fullText = str;
        UIManager.SetLabel(mLabel, fullText);
        AutoChangeSize();
    }
    
    /// <summary>
    /// 主动聊天会发送guid过去，机器人聊天不会发送guid。由此判定link是读取聊天玩家的guid
    /// </summary>
    public void SetText(ChatInfo chatInfo)
    {
        Init();
        SetUrlData(chatInfo.UrlData);
        string fullText = chatInfo.Contents;
        // A big emoticon message outside a chat window shows no body text; SetBigEmotion draws the
        // image instead.
        if(chatInfo.EmotionId > 0 && null == m_ChatWindow)
        {
            fullText = "";
        }
        // Builds the prefix from the VIP text, the bracketed server and the bracketed name, plus
        // three spaces where the speaker icon goes for sound chat. For VIP 3 and name Ann this
        // gives "V3[Ann]".
        if (IsContainName)
        {
            StringBuilder sb = MyStrBuilder.Get();

            //这里实现的是闲聊频道VIP可自己显示的规则，队伍不需要
            if (mVIPLabel != null && chatInfo.Vip > 0)
            {
                mVIPLabel.gameObject.SetActive(true);
                sb.Append(mVIPLabel.text);
            }

            if (chatInfo.IsKuaFu)
            {
                sb.Append("[");
                sb.Append(chatInfo.ServerName);
                sb.Append("]");
            }

            sb.Append("[");
            sb.Append(chatInfo.Name);
            sb.Append("]");

            string temp = sb.ToString();

            // Measures with the NGUIText state set up in Init, so the speaker sits right after the
            // printed prefix.
            float soundSpriteOffset = NGUIText.CalculatePrintedSize(temp).x + SoundSpriteOffsetX;
            if (chatInfo.IsSoundChat)
            {
                ChatTool.SetUpNGUIText(mLabel);
                if (m_SoundSprite != null)
                {
                    m_SoundSprite.transform.localPosition = new Vector3(soundSpriteOffset, 0, 0);
                    m_SoundSprite.gameObject.SetActive(true);
                }

                sb.Append("   ");
            }

            temp = sb.ToString();
            // The prefix length is applied before the body is appended, so the link ranges still
            // point into the body text.
            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, 0, temp.Length);
            sb.Append(fullText);
            temp = sb.ToString();
            MyStrBuilder.Recycle(sb);
            fullText = temp;
        }
        if (null != m_ChatWindow)
        {
            // In a chat window the placeholder reserves room at the start of the text for the
            // channel label, and link positions move by its length.
            fullText = ChannelReplaceStr + fullText;
            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, 0, ChannelReplaceStr.Length);
        }

        // Emoticons go first because they add line breaks and change the length; ReplaceUrlData
        // then wraps links at their final positions.
        fullText = MakeEmotionEnabled(fullText);
        fullText = ReplaceUrlData(chatInfo, fullText);

        int lie = null == m_ChatWindow ? 0 : 1;
        int type = chatInfo.Guid > 0 ? 1 : 0;
        if (chatInfo.IsRobot)
        {
            type = 1;
        }
        // The color index packs the sender type and the window flag: a player or robot message in
        // a chat window gives (1 << 1) | 1 = 3, and a system message outside one gives 0.
        fullText = ChatTool.SetTextColor(ChatTool.GetChannalColor(chatInfo.Channal, (type << 1) | lie), fullText);

        if (null != m_ChatWindow)
        {
            int index = fullText.IndexOf(ChannelReplaceStr);
            int size = ChannelReplaceStr.Length;
            fullText = fullText.Remove(index, size);
            // The placeholder is recolored fully transparent, so it keeps its width but cannot be
            // seen under the channel label.
            fullText = fullText.Insert(index, ChatTool.SetTextColor("[00000000]", ChannelReplaceStr));

            int returnIndex = fullText.IndexOf(RETURN_STRING);
            // When the first line break in the colored text is at index 10, the channel and VIP
            // labels are set one row lower (y -36 and -26) than otherwise.
            if(returnIndex == 10)
            {
                mChannal.transform.localPosition = new Vector3(5,-36);
            }
            else
            {
                mChannal.transform.localPosition = new Vector3(5, -10);
            }
            if (chatInfo.Vip > 0)
            {
                index = fullText.IndexOf(mVIPLabel.text);
                if (index >= 0)
                {
                    size = mVIPLabel.text.Length;
                    fullText = fullText.Remove(index, size);
                    fullText = fullText.Insert(index, ChatTool.SetTextColor("[00000000]", mVIPLabel.text));
                    if (returnIndex == 10)
                    {
                        mVIPLabel.transform.localPosition = new Vector3(50, -26);
                    }
                    else
                    {
                        mVIPLabel.transform.localPosition = new Vector3(50, 0);
                    }
                }
            }
            
            // Private messages color the server and name with index 1, and all other channels with
            // index 0; only the first match of each is recolored.
            int nLie = chatInfo.Channal == EChannalType.PRIVATE ? 1 : 0;

            if (chatInfo.IsKuaFu)
            {
                index = fullText.IndexOf(chatInfo.ServerName);
                if (index >= 0)
                {
                    size = chatInfo.ServerName.Length;
                    fullText = fullText.Remove(index, size);
                    fullText = fullText.Insert(index, ChatTool.SetTextColor(ColorManager.ChatNameColor[nLie],
                        chatInfo.ServerName));
                }
            }


            if (!string.IsNullOrEmpty(chatInfo.Name))
            {
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("[");
                sb.Append(chatInfo.Name);
                sb.Append("]");
                string temp = sb.ToString();
                MyStrBuilder.Recycle(sb);
                index = fullText.IndexOf(temp);
                if (index >= 0)
                {
                    size = temp.Length;
                    fullText = fullText.Remove(index, size);
                    fullText = fullText.Insert(index, ChatTool.SetTextColor(ColorManager.ChatNameColor[nLie], temp));
                }
            }
        }
               
        UIManager.SetLabel(mLabel, fullText);
        NGUITools.AddWidgetCollider(mLabel.gameObject);
        BoxCollider box = mLabel.GetComponent<BoxCollider>();
        if (box != null)
        {
            // The collider keeps its width but reaches 20 units past the label height.
            box.size = new Vector3(box.size.x, mLabel.height + 20, 0);
        }
    }

    /// <summary>
    /// Each pass finds the next emoticon code in the untouched tail (lastText).
    /// CalculateEmotionSpace may insert line breaks into temp and returns the sprite offset. The
    /// code is found again in temp and its id is parsed and looked up. A pooled or new sprite is
    /// placed at the offset, and the code is replaced by SPACE_STRING.
    /// </summary>
    private string MakeEmotionEnabled(string fulltext) 
    {
        // 清空原始数据
        mLabel.text = SPACE_STRING;
        ChatTool.SetUpNGUIText(mLabel);
        int startIndex = 0;
        int endIndex = 0;
        string symbol = "";//str 表情代码
        string temp = fulltext;
        string lastText = fulltext;
        int nEmotionCount = 0;
        // IsContainEmotion searches lastText, so codes already replaced or skipped are not found
        // again.
        while (ChatTool.IsContainEmotion(temp, lastText, out startIndex, out endIndex, out symbol))
        {
            Vector2 LeftSideSpace;//添加表情之前 表情左边空格及辅助换行
            int nNextLineNum;//表情前换行次数
          List<UrlData> list = null;

            CalculateEmotionSpace(ref temp, symbol, out LeftSideSpace, out nNextLineNum, out list);

            m_ChatTextHeight = LeftSideSpace.y > 0.1f ? LeftSideSpace.y : m_ChatTextHeight;
            startIndex = temp.IndexOf(symbol);
            endIndex = startIndex + temp.Substring(temp.IndexOf(symbol)).IndexOf("]");
            // The id is the symbol without its first two characters and any ']'; text that does
            // not parse falls back to -1.
            string dataID = symbol.Substring(2).Replace("]", "");
            int dataint = -1;
            if (!int.TryParse(dataID, out dataint))
                dataint = -1;
            Tab_ChatExpression TabChatExpression = DataInstance<Tab_ChatExpression>.Instance.GetDataById(dataint);
            if (TabChatExpression == null)
            {
                LogModule.ErrorLog("Emotion Id Is Not Find !");
                // An unknown emoticon id is logged and skipped, and searching restarts after its
                // code.
                lastText = temp.Substring(endIndex + 1);
                continue;
            }
            
            GameObject eSprite = null;
            // Sprites are reused by order under the root, and unknown ids do not use up a slot.
            if (mEmotionRoot.childCount > nEmotionCount)
            {
                eSprite = mEmotionRoot.GetChild(nEmotionCount).gameObject;
                eSprite.SetActive(true);
            }

            if (eSprite == null)
            {
                eSprite = GameObject.Instantiate(EmotionPrefab);
            }

            eSprite.name = dataint.ToString();
            UISprite sp = eSprite.GetComponent<UISprite>();
            if(sp == null)
            {
                 LogModule.ErrorLog("UISprite is not Find !");
            }
            // The first frame is Icon plus "01", and the animation then plays frames named with
            // the Icon prefix at the table's frame rate.
            sp.spriteName = TabChatExpression.Icon + "01";
            sp.pivot = UIWidget.Pivot.BottomLeft;
            sp.MakePixelPerfect();
            sp.keepAspectRatio = UIWidget.AspectRatioSource.Free;
            sp.width = EmotionWidth;
            sp.height = EmotionWidth;

            UISpriteAnimation spriteani = eSprite.GetComponent<UISpriteAnimation>();
            if(spriteani == null)
            {
                spriteani = eSprite.AddComponent<UISpriteAnimation>();
            }
            spriteani.framesPerSecond = TabChatExpression.Frames;
            spriteani.namePrefix = TabChatExpression.Icon;
            spriteani.ResetToBeginning();

            // Drag, button and collider are turned off on the emoticon, so it does not handle
            // input itself.
            UIDragScrollView dragView = eSprite.GetComponent<UIDragScrollView>();
            if (dragView != null)
            {
                dragView.enabled = false;
            }

            UIButton btn = eSprite.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.enabled = false;
            }

            BoxCollider col = eSprite.GetComponent<BoxCollider>();
            if (col != null)
            {
                col.enabled = false;
            }
            // Reparenting is needed for newly instantiated sprites; the local position is then
            // relative to the emoticon root.
            eSprite.transform.parent = mEmotionRoot.gameObject.transform;
            eSprite.transform.localPosition = new Vector3(LeftSideSpace.x, -m_ChatTextHeight + EmotionOffsetY, 0);
            eSprite.transform.localRotation = Quaternion.identity;
            eSprite.transform.localScale = Vector3.one;

            lastText = temp.Substring(endIndex + 1);

            int temLength = temp.Length;
            // Replacing a 5-character code in "hi" + code + "!" (length 8) gives "hi" plus two
            // spaces plus "!" (length 5), so links after startIndex move by -3.
            temp = temp.Substring(0, startIndex) + SPACE_STRING + temp.Substring(endIndex + 1);
            int temLength2 = temp.Length;

            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, startIndex, temLength2 - temLength);
            nEmotionCount++;
        }

        return temp;
    }

    /// <summary>
    /// Walks the tag-stripped text up to the emoticon, measuring the printed height of the run that
    /// starts at startIndex. When the run goes past one row, it counts a wrap and restarts one
    /// character back. At the emoticon it picks its x from the last row's printed width, or from
    /// LabelWidth minus that width for pivots other than TopLeft. It also adds rows to y and
    /// inserts line breaks into text.
    /// </summary>
    private void CalculateEmotionSpace(ref string text, string symbol, out Vector2 LeftSideSpace, out int nNextLineNum, out List<UrlData> list)
    {
        nNextLineNum = 0;
        LeftSideSpace = Vector2.zero;
        list = new List<UrlData>();
       
        string strNotags = NGUIText.StripSymbols(text);
        int lastIndex = strNotags.IndexOf(symbol);

        int startIndex = 0;
        for (int i = startIndex; i <= lastIndex; i++)
        {
            float fHeight = NGUIText.CalculatePrintedSize(strNotags.Substring(startIndex, i - startIndex)).y;
            if (i == lastIndex)
            {
                float fEmotionHeight = NGUIText.CalculatePrintedSize(strNotags.Substring(startIndex, i - startIndex) + SPACE_STRING).y;
                // Three cases: the run already wraps, the emoticon itself would wrap and starts
                // the next row at x 0, or it fits on the current row.
                if (fHeight > LabelHeight)
                {
                    //单排显示
                    nNextLineNum += 1;
                    startIndex = i - 1;
                    if (mLabel.pivot == UIWidget.Pivot.TopLeft)
                    {
                        LeftSideSpace.x = NGUIText.CalculatePrintedSize(strNotags.Substring(startIndex, i - startIndex)).x;
                    }
                    else
                    {
                        LeftSideSpace.x = LabelWidth - NGUIText.CalculatePrintedSize(strNotags.Substring(startIndex, i - startIndex)).x;
                    }
                    LeftSideSpace.y += LabelHeight;

                }
                else if (fEmotionHeight > LabelHeight)
                {
                    //添加表情后会换行
                    nNextLineNum += 1;
                    LeftSideSpace.x = 0;
                    startIndex = i;
                    LeftSideSpace.y += LabelHeight;
                }
                else
                {
                    //从文本左边添加表情
                    if (mLabel.pivot == UIWidget.Pivot.TopLeft)
                    {
                        LeftSideSpace.x = NGUIText.CalculatePrintedSize(strNotags.Substring(startIndex, i - startIndex)).x;
                    }
                    else
                    {
                        LeftSideSpace.x = LabelWidth - NGUIText.CalculatePrintedSize(strNotags.Substring(startIndex, i - startIndex)).x;
                    }
                }
                // Without earlier wraps y is 2 * 26 = 52 rows deep, so the sprite's y becomes -52
                // + 9 = -43; one wrap makes it 78 and -69.
                LeftSideSpace.y += LabelHeight * 2;
                // A run that already contains a placeholder means an earlier emoticon is on this
                // row; y drops back one row and no line break is inserted.
                if (strNotags.Substring(startIndex, i - startIndex).Contains(SPACE_STRING))
                {
                    LeftSideSpace.y -= LabelHeight;
                    return;
                }
                text = text.Insert(startIndex, RETURN_STRING);
                ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, startIndex, RETURN_STRING.Length);
                // A second line break is added only when a wrap was counted; each insert moves
                // link positions by one.
                if (nNextLineNum != 0)
                {
                    text = text.Insert(startIndex, RETURN_STRING);
                    ChatTool.ResetUrlDataStartPosition(m_UrlDataList, 0, startIndex, RETURN_STRING.Length);
                }
            }
            else
            {
                //添加表情后会换行
                if (fHeight > LabelHeight)
                {
                    nNextLineNum += 1;
                    LeftSideSpace.y += LabelHeight;
                    startIndex = i - 1;
                    // When the restart point is a line break, the run starts after it instead.
                    if (strNotags[startIndex].Equals('\n'))
                    {
                        startIndex++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Always hides the big emoticon first. It shows it only for a non-negative id, outside a chat
    /// window, and with a table entry. The background is then resized to the sprite, overriding
    /// AutoChangeSize: a 120 by 100 sprite gives 160 by 130, and the shout background 180.
    /// </summary>
    public void SetBigEmotion(int nEmotionId)
    {
        if(null == mBigEmotionSp)
        {
            return;
        }
        mBigEmotionSp.gameObject.SetActive(false);
        if (nEmotionId < 0)
        {
            return;
        }
        if(null != m_ChatWindow)
        {
            return;
        }
        Tab_EmotionBase emotion = DataInstance<Tab_EmotionBase>.Instance.GetDataById(nEmotionId);
        if(null == emotion)
        {
            return;
        }
        mBigEmotionSp.gameObject.SetActive(true);
        mBigEmotionSp.spriteName = emotion.SpriteName;

        if (mBigEmotionSp.GetAtlasSprite() != null)
        {
            mBigEmotionSp.MakePixelPerfect();
        }
        mBackGround.width = mBigEmotionSp.width + BigEmotionOffsetX;
        mBackGround.height = mBigEmotionSp.height + BigEmotionOffsetY;

        if (mShoutSpecialBg)
        {
            mShoutSpecialBg.height = mBackGround.height + 50;
        }
    }

    #endregion

    #region Url相关

    /// <summary>
    /// A null list adds nothing, so the list stays as empty as Init left it.
    /// </summary>
    private void SetUrlData(List<UrlData> url)
    {
        if (url == null)
        {
            return;
        }
        for (int i = 0; i < url.Count; i++)
        {
            m_UrlDataList.Add(ChatTool.CloneUrlData(url[i]));
        }
    }

    /// <summary>
    /// Rewrites each link's range with its ShowStr and moves the later links by the change in
    /// length.
    /// </summary>
    private string ChangeUrldataShowName(string full)
    {
        for (int i = 0; i < m_UrlDataList.Count; i++)
        {
            int length = full.Length;
            full = full.Remove(m_UrlDataList[i].StartPos, m_UrlDataList[i].ShowStr.Length);
            full = full.Insert(m_UrlDataList[i].StartPos, m_UrlDataList[i].ShowStr);
            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, i + 1, m_UrlDataList[i].StartPos, full.Length - length);
        }
        return full;


    }

    /// <summary>
    /// 返回一个经过Url样式修改的字符串
    /// </summary>
    private string ReplaceUrlData(ChatInfo chatInfo, string full)
    {
        for (int i = 0; i < m_UrlDataList.Count; i++)
        {
            string dot = "";

            //如果下一个URL要紧挨当前的URL，需要用空格分隔
            if (m_UrlDataList.Count > i + 1 && m_UrlDataList[i].StartPos + m_UrlDataList[i].ShowStr.Length == m_UrlDataList[i + 1].StartPos)
            {
                dot = " ";
            }

            string showtext = "";
            int startPos = m_UrlDataList[i].StartPos;

            for (int j = 0, k = 0; j < m_UrlDataList[i].ShowStr.Length; j++)
            {
                // Collection stops at the end of the text, so a range running past it is cut
                // short.
                if (startPos + k >= full.Length)
                {
                    break;
                }

                showtext = showtext + full[startPos + k];
                if (!full[startPos + k].Equals(m_UrlDataList[i].ShowStr[j]))
                {
                    j--;
                }

                k++;
            }

            int length = full.Length;
            m_UrlDataList[i].ShowStr = showtext;
            full = full.Remove(m_UrlDataList[i].StartPos, m_UrlDataList[i].ShowStr.Length);
            showtext = ChatTool.SetURLColor(ChatTool.GetUrlString(m_UrlDataList[i]), showtext);
            m_UrlDataList[i].ShowStr = showtext;
            full = full.Insert(m_UrlDataList[i].StartPos, ChatTool.GetFullUrlString(m_UrlDataList[i]) + dot);
            ChatTool.ResetUrlDataStartPosition(m_UrlDataList, i + 1, m_UrlDataList[i].StartPos, full.Length - length);
        }

        if (IsContainName)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("[");
            sb.Append(chatInfo.Name);
            sb.Append("]");
            string optext = sb.ToString();
            MyStrBuilder.Recycle(sb);
            // For players and robots the first "[Name]" becomes a LookOtherPlayer link in
            // MainChatNameColor; a robot link carries a fixed string instead of a guid. The record
            // is added after the loop, so its position is never moved.
            if (chatInfo.Guid > 0 || chatInfo.IsRobot)
            {
                string temp = optext;
                int index = full.IndexOf(optext);
                if (index >= 0)
                {
                    full = full.Remove(index, optext.Length);
                    UrlData urlData = ChatTool.CreateUrlData(optext, 0, EChatUrlType.LookOtherPlayer, new String[] { chatInfo.IsRobot ? "007" : chatInfo.Guid.ToString() });

                    string fulltext = ChatTool.GetFullUrlString(urlData);
                    temp = ChatTool.SetTextColor(ColorManager.MainChatNameColor, fulltext);
                    // A space follows the name when the first link starts right at the name
                    // token's length.
                    string dot = (m_UrlDataList.Count > 0 && m_UrlDataList[0].StartPos == optext.Length) ? " " : "";
                    full = full.Insert(index, temp + dot);
                    m_UrlDataList.Add(urlData);
                }
            }
        }

        return full;
    }
    #endregion

    /// <summary>
    /// Works on the current label position and background width, relying on Init having restored
    /// them. Short text shrinks the background by the unused width, and own messages move the label
    /// right by the same amount. With LabelWidth 300 and text 120 wide, both change by 180.
    /// </summary>
    private void AutoChangeSize()
    {
        ChatTool.SetUpNGUIText(mLabel);
        if (mBackGround != null)
        {
            //LabelWidth代表的是mLabel最大的宽度
            int newWidth = Mathf.CeilToInt(NGUIText.CalculatePrintedSize(mLabel.text).x);
            int lastHeight = Mathf.CeilToInt(mLabel.height);
            //高度小于等于两行且是表情，设背景框宽度
            if (NGUITools.GetActiveChildCount(mEmotionRoot) > 0)
            {
                if (lastHeight <= LabelHeight * 2)
                {
                    if (isRight)
                    {
                        mLabel.transform.localPosition += new Vector3(LabelWidth - newWidth, 0, 0);
                    }
                    mBackGround.width -= (LabelWidth - newWidth);
                }
            }
            //没有表情，小于两行则设置背景框
            else if (lastHeight < LabelHeight * 2)
            {
                if (isRight)
                {
                    mLabel.transform.localPosition += new Vector3(LabelWidth - newWidth, 0, 0);
                }
                mBackGround.width -= (LabelWidth - newWidth);
            }
            // Integer division counts whole rows: with LabelHeight 26 and label height 78,
            // upheight is 26 * (3 - 1) = 52, giving a background of 42 + 52 = 94.
            int upheight = LabelHeight * (lastHeight / LabelHeight - 1);
            mBackGround.height = m_BaseHeight + upheight;
            if (mShoutSpecialBg)
            {
                mShoutSpecialBg.height = 115 + upheight;
            }
        }
    }

    /// <summary>
    /// Cross-server senders only get a tip. Otherwise the head position and a copy of the cached
    /// info go to PlayerDataPool. Robots open PlayerDetail directly, and players trigger a
    /// user-info request for SendGuid.
    /// </summary>
    public void OnHeadIconBtnClick()
    {
        if (m_CacheChatInfo.IsKuaFu)
        {
            MessageTipManager.ShowTips(2234);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        Vector3 point =
            UIRoot.list[0].transform.InverseTransformPoint(mHeadIcon.cachedTransform.TransformPoint(Vector3.zero));
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = point;

        ChatInfo copyChatInfo = new ChatInfo();
        copyChatInfo.Init(m_CacheChatInfo, false);
        GameManager.gameManager.PlayerDataPool.CacheChatInfo = copyChatInfo;

        if (m_CacheChatInfo.IsRobot)
        {
            // The trailing arguments arrive in OpenUIOnCall_PlayerDetail as vParam[0] (the robot
            // flag) and vParam[1] (the chat info), so their order must match.
            UIManager.ShowUI((int)UIInfo.PlayerDetail, OpenUIOnCall_PlayerDetail, true, m_CacheChatInfo);
            return;
        }

        Garrevex.CG_ChatUserInfo_Ask msg = new Garrevex.CG_ChatUserInfo_Ask();
        msg.Guid = SendGuid;
        Garrevex.NetworkSystem.Instance.SendMessage(msg);
    }

    private static void OpenUIOnCall_PlayerDetail(bool bSync, params object[] vParam)
    {
        GameObject ob = UIManager.GetUIByUIInfo((int) UIInfo.PlayerDetail);
        if (ob == null)
        {
            return;
        }

        PlayerDetailLogic logic = ComponentFactory.Inst.GetComponent<PlayerDetailLogic>(ob);
        logic.IsRobot = (bool) vParam[0];
        logic.SetRobotInfo(vParam[1] as ChatInfo);
        logic.UpdatePosition(true);
    }

    /// <summary>
    /// Decides the side from the object name containing "right", and writes
    /// PlayerDataPool.FriendTip on every call.
    /// </summary>
    private bool IsRight()
    {
        if (gameObject.name.Contains("right"))
        {
            GameManager.gameManager.PlayerDataPool.FriendTip = true;
            return true;
        }

        GameManager.gameManager.PlayerDataPool.FriendTip = false;
        return false;
    }
}
