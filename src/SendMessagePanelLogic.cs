/*
 * Runs a private-chat panel for one friend. It caches the friend's data when a base-info event
 * arrives, rebuilds the message list from the friend manager, sends typed messages that carry
 * emotions and link data, and runs a hold-to-talk voice recording state machine. Awake has to run
 * first: it binds every widget field that the other methods use and registers three events, which
 * OnDestroy unregisters. Sending relies on mUrlDataList staying aligned with the input text.
 * OnInputFieldChange keeps it aligned on each edit, and MessageBtnOnClick shifts it again as
 * emotion names are replaced and symbols are stripped. Update advances the speech state each time
 * it runs and, while the object is active, moves the input label between left and right anchors
 * according to its width.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using System.Collections;

public class SendMessagePanelLogic : ComponentBase
{

	#region Inspector面板内数据
	private GameObject m_SpeakBtn;
    private GameObject m_RelationObj;
    private GameObject m_WarmmingObj;
    private GameObject m_AddFriendBtn;
    private UILabel m_FriendType;
    private UILabel m_FriendRelationValue;
    private ChatUIInput m_ChatMessage;
    private GameObject m_ChatTable;
    private ChatListView m_ListView;
    private UIScrollView m_ChatScrollView;
    public ChatEmotionForFriend EmotionPanel;
    private GameObject SpeechPanel;
    private GameObject StartSpeech;
    private GameObject EndSpeech;
    private GameObject CancleSpeech;
    private GameObject WaitReadSpeech;
    private TweenPosition m_TweenPosition;
    private ChatMissionTipUILogic m_chatMissionPanel;
    private GameObject m_DeleteChatRecordObj;
    private UILabel m_DeleteContent;
    private UIButton m_DeleteOkBtn;
    private UIButton m_DeleteCancleBtn;
    private UIButton m_DeleteCloseBtn;
    #endregion

    /// <summary>
    /// Read from ObjManager on every access rather than cached; used only to fill the local copy of
    /// a sent message.
    /// </summary>
    private Obj_MainPlayer objMainPlayer
    {
        get { return ObjManager.Instance.MainPlayer; }
    }

    #region 声音按钮相关
    private bool m_IsPressSoundBtn = false;
    /// <summary>
    /// Press shows Start, which becomes End after one second. Dragging upward gives Cancle. A
    /// successful release gives WaitRead, which later times out to Invalid; Invalid hides the
    /// speech panel.
    /// </summary>
    private enum SpeechState { Invalid, Start, End, Cancle, WaitRead }
    private int ChatStep = 0;
    /// <summary>
    /// The lowest touch y seen since the press or drag start; the drag turns into a cancel once the
    /// finger rises more than TouchDelay above it.
    /// </summary>
    private float TouchPositionY = 0.0f;
    private bool IsDragSoundBtn = false;
    private float TouchDelay = 40.0f;
    /// <summary>
    /// WaitRead ends once GetSpeechTime passes SpeechOutTime. The End state releases itself past
    /// MaxSpeechDuration, and each press reloads that value from Tab_ChatLimit.
    /// </summary>
    private float SpeechOutTime = 3;
    private float MaxSpeechDuration = 10;
    #endregion

    #region 发送聊天
    /// <summary>
    /// EMOTIONLENGTH is the length of the "[:" opener. It is used to step past an opener and also
    /// as the charge per emotion in the length check against MSGMAXLENGTH.
    /// </summary>
    private const int EMOTIONLENGTH = 2;
    private const int MSGMAXLENGTH = 50;
    private UILabel InputLabel;
    /// <summary>
    /// Links in the current input, each with a StartPos into the input text; their entries are
    /// added to the outgoing message and the list is cleared after a send. mChatInfoList keeps
    /// local copies of the messages sent from this panel.
    /// </summary>
    private List<UrlData> mUrlDataList = new List<UrlData>();
    private List<ChatInfo> mChatInfoList = new List<ChatInfo>();
    #endregion

    #region INPUT LABEL 位置问题
    /// <summary>
    /// The input value last seen by OnInputFieldChange, compared with the new value to tell what an
    /// edit did to the links.
    /// </summary>
    private string mInputStr = "";
    private Vector3 m_LeftPos = new Vector3(-92,0,0);
    private Vector3 m_RightPos = new Vector3(288, 0,0);
    #endregion

    /// <summary>
    /// Returns the field itself, so callers that add links change what the next send carries.
    /// </summary>
    public List<UrlData> GetUrlDataDic()
    {
        return mUrlDataList;
    }

    public List<ChatInfo> GetSendedChatList()
    {
        return mChatInfoList;
    }

    public UIInput mChatMessage { get { return m_ChatMessage; } }

    public bool IsPanelActive { get; set; }
    /// <summary>
    /// -1 means no friend is set yet; sending and clearing the chat both return early while it
    /// holds -1.
    /// </summary>
    [HideInInspector]
    public long CacheGuid = -1;
    [HideInInspector]
    public string CacheName = string.Empty;
    [HideInInspector]
    public FriendItem m_FriendItem;
    [HideInInspector]
    public int CacheMenPai;//菜单里用
    [HideInInspector]
    public int CacheLevel;//菜单里用
    private int CacheSex;

    private SpeechState m_SpeechState;

    #region private methods
    /// <summary>
    /// Binds widgets by position: indexes 0 to 22 of m_lstGameObj and 0 to 3 of m_lstUIButton.
    /// Reordering those lists on the object rebinds the fields, and a shorter list throws. The
    /// speak button gets a UIEventTrigger if it has none, so that press, release and drag can drive
    /// the speech states.
    /// </summary>
    private void InitInspector()//通过自动化脚本生成
    {
        AttributeList AL = transform.GetComponent<AttributeList>();
        List<GameObject> lstGameObj = AL.m_lstGameObj;
        List<UIButton> lstBtn = AL.m_lstUIButton;
        m_SpeakBtn = lstGameObj[0];
        m_RelationObj = lstGameObj[1];
        m_WarmmingObj = lstGameObj[2];
        m_AddFriendBtn = lstGameObj[3];
        m_FriendType = lstGameObj[4].GetComponent<UILabel>();
        m_FriendRelationValue = lstGameObj[5].GetComponent<UILabel>();
        m_ChatMessage = lstGameObj[6].GetComponent<ChatUIInput>();
        InputLabel = m_ChatMessage.label;
        m_ChatTable = lstGameObj[7];
        m_ListView = CheckAndAddComp<ChatListView>(lstGameObj[8]);
        m_ChatScrollView = lstGameObj[9].GetComponent<UIScrollView>();
        EmotionPanel = CheckAndAddComp<ChatEmotionForFriend>(lstGameObj[10]);
        SpeechPanel = lstGameObj[11];
        StartSpeech = lstGameObj[12];
        EndSpeech = lstGameObj[13];
        CancleSpeech = lstGameObj[14];
        WaitReadSpeech = lstGameObj[15];
        m_TweenPosition = lstGameObj[16].GetComponent<TweenPosition>();
        m_chatMissionPanel = CheckAndAddComp<ChatMissionTipUILogic>(lstGameObj[17]);
        m_DeleteChatRecordObj = lstGameObj[18];
        m_DeleteContent = lstGameObj[19].GetComponent<UILabel>();
        m_DeleteOkBtn = lstGameObj[20].GetComponent<UIButton>();
        m_DeleteOkBtn.onClick.Add(new EventDelegate(OkBtnOnClick));
        m_DeleteCancleBtn = lstGameObj[21].GetComponent<UIButton>();
        m_DeleteCancleBtn.onClick.Add(new EventDelegate(OnCancleBtnClick));
        m_DeleteCloseBtn = lstGameObj[22].GetComponent<UIButton>();
        m_DeleteCloseBtn.onClick.Add(new EventDelegate(OnCloseBtnClick));
        UIEventTrigger trigger_begin = m_SpeakBtn.GetComponent<UIEventTrigger>();
        if (trigger_begin == null)
        {
            trigger_begin = m_SpeakBtn.AddComponent<UIEventTrigger>();
        }
        trigger_begin.onPress.Add(new EventDelegate(AudioBtnOnPress));
        trigger_begin.onRelease.Add(new EventDelegate(AudioBtnRelease));
        trigger_begin.onDragStart.Add(new EventDelegate(OnDragStart));
        trigger_begin.onDragEnd.Add(new EventDelegate(OnDragEnd));
        trigger_begin.onDrag.Add(new EventDelegate(OnDrag));
        lstBtn[0].onClick.Add(new EventDelegate(MessageBtnOnClick));
        lstBtn[1].onClick.Add(new EventDelegate(AddFriendBtnOnClick));
        lstBtn[2].onClick.Add(new EventDelegate(OpenEmtionClick));
        lstBtn[3].onClick.Add(new EventDelegate(ClearChatBtnOnClick));
        m_ChatMessage.onChange.Add(new EventDelegate(OnInputFieldChange));
    }

    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        CloseChatRecordPanel();
    }

    void OnCancleBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CloseChatRecordPanel();
    }

    /// <summary>
    /// InitInspector comes first because SetSpeechState and every handler touch the widget fields
    /// it fills.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        m_IsPosRight = false;
        SetSpeechState(SpeechState.Invalid);
        IsPanelActive = true;

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFriendMessage, UpdateChatMessage);
        CEventManager.Instance.RegisterEvent<FriendItem, string, string, string>(EEventType.Event_SetBaseInfoToSendMessagePanel, SetBaseInfoToSendMessagePanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenChatMissionPanelInFriendUI, OpenMissionPanel);
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }


    /// <summary>
    /// OnDestroy calls this too, so it has to be harmless when it has already run.
    /// </summary>
    public override void OnDisable()
    {
        // Moving to Invalid hides the speech panel if a recording state was showing.
        SetSpeechState(SpeechState.Invalid);
        IsPanelActive = false;
    }

    /// <summary>
    /// Unregisters each handler with the same event type and generic arguments used in Awake, so
    /// the pairs match.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFriendMessage, UpdateChatMessage);
        CEventManager.Instance.UnRegisterEvent<FriendItem, string, string, string>(EEventType.Event_SetBaseInfoToSendMessagePanel, SetBaseInfoToSendMessagePanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenChatMissionPanelInFriendUI, OpenMissionPanel);
    }

    /// <summary>
    /// The speech state advances even while the object is inactive; label repositioning happens
    /// only while it is active itself.
    /// </summary>
    public override void  Update()
    {
        UpdateSpeechState();
        if (this.gameObject.activeSelf == true)
        {
            ChangeInputLabelPos();
        }
    }

   /// <summary>
   /// FriendType 0 shows vType0 with the warning object and hides the relation object. Type 2 shows
   /// the point value and picks vType2 at 1000 points or more, else vType1: 999 gives vType1 and
   /// 1000 gives vType2. Any other type leaves the labels alone but still caches the friend.
   /// </summary>
   void SetBaseInfoToSendMessagePanel(FriendItem vItem, string vType0, string vType1, string vType2)
    {
        switch (vItem.FriendType)
        {
            case 0:
                m_FriendType.text = vType0;
                // The swap is keyed on the warning object alone, which assumes the relation object
                // is always in the opposite state.
                if (m_WarmmingObj.activeSelf == false)
                {
                    m_RelationObj.SetActive(false);
                    m_WarmmingObj.SetActive(true);
                }
                break;
            case 2:
                if (vItem.FriendPoint >= 1000)
                {
                    m_FriendType.text = vType2;
                }
                else
                {
                    m_FriendType.text = vType1;
                }

                if (m_WarmmingObj.activeSelf == true)
                {
                    m_RelationObj.SetActive(true);
                    m_WarmmingObj.SetActive(false);
                }
                m_FriendRelationValue.text = vItem.FriendPoint.ToString();
                break;
            default:
                break;

        }

        m_FriendItem = vItem;
        CacheGuid = vItem.Guid;
        CacheName = m_FriendItem.Name;
        CacheMenPai = m_FriendItem.MenPai;
        CacheLevel = m_FriendItem.Level;
        CacheSex = m_FriendItem.Sex;
    }

    public void UpdateChatMessage()
    {
        // Destroying the rows and clearing lstItems together keeps the list view's item list in
        // step with the children of the table.
        NGUITools.DestroyChildren(m_ChatTable.transform);
        m_ListView.lstItems.Clear();

        if (m_FriendItem != null)
        {
            List<ChatInfo> lstInfo = GameManager.gameManager.FriendManager.GetChatlistByGuid(CacheGuid);

            if (lstInfo != null && lstInfo.Count > 0)
            {
                m_ListView.AddList(lstInfo);

                // Content at least as tall as the clip region is pinned to the bottom so the
                // latest lines show; shorter content starts at the top.
                if (m_ListView.GetHeight() >= m_ChatScrollView.panel.baseClipRegion.w)
                {
                    m_ChatScrollView.contentPivot = UIWidget.Pivot.Bottom;
                }
                else
                {
                    m_ChatScrollView.contentPivot = UIWidget.Pivot.Top;
                }
                m_ChatScrollView.ResetPosition();
            }
        }
    }

    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(2725).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(2724));
    }

    /// <summary>
    /// Returns when no friend is set, when the input is empty, or when it equals dictionary string
    /// 2002142. Otherwise it converts emotion names, checks the length, strips symbols, realigns
    /// the link positions, sends, records a local copy and clears the input.
    /// </summary>
    public void MessageBtnOnClick()
    {
        if (CacheGuid == -1 || string.IsNullOrEmpty(m_ChatMessage.value) || m_ChatMessage.value.Equals(StrDictionary.GetClientDictionaryString(2002142)))
        {
            return;
        }

        string oldStr = m_ChatMessage.value;
        string newStr = oldStr;
        // ChackMsgLength moves link StartPos values as it rewrites emotion names. The snapshot
        // lets a rejected message restore them so the links still match the unchanged input.
        List<int> oldStartPos = new List<int>();
        for (int i = 0; i < mUrlDataList.Count; i++)
        {
            oldStartPos.Add(mUrlDataList[i].StartPos);
        }
        if (!ChackMsgLength(oldStr, ref newStr))
        {
            for (int i = 0; i < mUrlDataList.Count; i++)
            {
                mUrlDataList[i].StartPos = oldStartPos[i];
            }
            MessageTipManager.ShowTips(2220);
            return;
        }

       // Characters removed by StripSymbols shift every later link, so ResetUrlStartPositon moves
       // each StartPos back by the number removed in front of it.
       string sendStr = NGUIText.StripSymbols(newStr);

        ResetUrlStartPositon(sendStr, newStr);

        CG_ChatSendMsg send = new CG_ChatSendMsg();
        send.Message = sendStr;
        send.TargetId = CacheGuid;
        send.MsgType = 8;
        // The link entries go into send.UrlData before mUrlDataList is cleared below, so clearing
        // the list does not remove them from the message.
        send.UrlData.AddRange(mUrlDataList);
        NetworkSystem.Instance.SendMessage(send);

        // The local echo strips symbols from the raw input, emotion names unconverted, and reuses
        // the link data prepared for the network message.
        ChatInfo vInfo = ChatTool.AllocChat();
        vInfo.Init(EChannalType.PRIVATE, NGUIText.StripSymbols(m_ChatMessage.value), send.UrlData, objMainPlayer.ServerID, objMainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.VipLvl, objMainPlayer.MenPai, objMainPlayer.BaseAttr.Level, true);

        mChatInfoList.Add(vInfo);
        GameManager.gameManager.ChatManager.AddSendHistoryMessage(vInfo);
        mUrlDataList.Clear();
        m_ChatMessage.value = string.Empty;
    }

    /// <summary>
    /// Walks both strings together, assuming nStr is nOldStr with some characters removed. At each
    /// mismatch it drops that character from nOldStr, moves back every link starting after it, and
    /// checks the same index again. Example: with three characters removed at index 1, a link at 4
    /// ends at 1.
    /// </summary>
    void ResetUrlStartPositon(string nStr, string nOldStr)
    {
        for (int index = 0; index < nStr.Length; index++)
        {
            if (!nStr[index].Equals(nOldStr[index]))
            {
                nOldStr = nOldStr.Remove(index, 1);
                for (int urlIndex = 0; urlIndex < mUrlDataList.Count; urlIndex++)
                {
                    if (index < mUrlDataList[urlIndex].StartPos)
                    {
                        mUrlDataList[urlIndex].StartPos--;
                    }
                }
                index--;
            }
        }
    }

    /// <summary>
    /// Pushes the position of every "[:" and then pairs the last remaining "]" with the most recent
    /// opener. A name found in Tab_ChatExpression counts as an emotion, is cut from copymsg, and
    /// has every copy of its token in newStr replaced by "[:" plus the row index. Example:
    /// "hi[:smile]" with smile at row 3 gives copymsg "hi", a counted length of 4 and newStr
    /// "hi[:3]".
    /// </summary>
    bool ChackMsgLength(string msg, ref string newStr)
    {
        bool result = true;
        int EmotionCount = 0;

        Stack<int> stack_index = new Stack<int>();

        List<Tab_ChatExpression> highEmtionlist = DataInstance<Tab_ChatExpression>.Instance.ListData;
        string copymsg = msg;

        string leftSearch = msg;
        string rightSearch = msg;

        int currentIndex = 0;

        //查找左方头
        while (leftSearch.Contains("[:"))
        {
            int index = leftSearch.IndexOf("[:");
            currentIndex += index;
            stack_index.Push(currentIndex);
            leftSearch = leftSearch.Substring(index + EMOTIONLENGTH);
            currentIndex += EMOTIONLENGTH;
        }

        //从右查找，删除高级表情
        while (rightSearch.Contains("]") && stack_index.Count != 0)
        {
            // Only the tail of rightSearch is ever removed, so its indexes stay equal to positions
            // in msg. Handling tokens from right to left means removing one from copymsg never
            // moves a token still waiting.
            int RightIndex = rightSearch.LastIndexOf("]");
            int LeftIndex = stack_index.Peek();

            // A "]" at least three past the opener encloses a name of one or more characters. A
            // closer that sits before the opener or too near it discards that opener instead.
            if (RightIndex >= LeftIndex + 3)
            {
                string mid = rightSearch.Substring(LeftIndex + EMOTIONLENGTH, RightIndex - LeftIndex - EMOTIONLENGTH);
                string midResult = rightSearch.Substring(LeftIndex, RightIndex - LeftIndex + 1);

                bool isEmotion = false;
                int emotionNum = -1;
                for (int index = 0; index < highEmtionlist.Count; index++)
                {
                    if (mid.Equals(highEmtionlist[index].Name))
                    {
                        isEmotion = true;
                        emotionNum = index;
                        break;
                    }
                }

                if (isEmotion)
                {
                    copymsg = copymsg.Remove(LeftIndex, RightIndex - LeftIndex + 1);

                    int urlIndex = -1;
                    while (true)
                    {
                        urlIndex = newStr.IndexOf(midResult);
                        if (urlIndex >= 0)
                        {
                            int originalLength = newStr.Length;
                            newStr = newStr.Remove(urlIndex, midResult.Length);
                            newStr = newStr.Insert(urlIndex, "[:" + emotionNum.ToString() + "]");
                            // Shifts links after the token by the length change, which is negative
                            // when the name is longer than its row index.
                            ChatTool.ResetUrlDataStartPosition(mUrlDataList, 0, urlIndex, newStr.Length - originalLength);
                        }
                        else
                        {
                            break;
                        }
                    }

                    rightSearch = rightSearch.Remove(RightIndex);
                    stack_index.Pop();
                    EmotionCount++;
                }
                else
                {
                    // An unknown name keeps its opener on the stack, so it can pair with an
                    // earlier "]".
                    rightSearch = rightSearch.Remove(RightIndex);
                }
            }
            else
            {
                stack_index.Pop();
            }
        }

        // Each emotion counts as EMOTIONLENGTH characters: 46 plain characters plus two emotions
        // give 50 and pass, while 47 plus two give 51 and fail.
        if ((copymsg.Length + EMOTIONLENGTH * EmotionCount) > MSGMAXLENGTH)
        {
            result = false;
        }

        return result;
    }

    public void AddFriendBtnOnClick()
    {
        GameManager.gameManager.FriendManager.PreAddOrDelFriend(CacheName, CacheMenPai, CacheLevel, CacheGuid, true, CacheSex);
    }

    /// <summary>
    /// The tween plays and the sound sounds on every click, even when the emotion panel is already
    /// open.
    /// </summary>
    public void OpenEmtionClick()
    {
        m_TweenPosition.PlayForward();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (EmotionPanel == null)
        {
            return;
        }

        if (EmotionPanel.gameObject.activeSelf)
        {
            return;
        }
        EmotionPanel.gameObject.SetActive(true);
    }



    /// <summary>
    /// Only opens the confirmation box with the friend's name; the clearing itself happens in
    /// OkBtnOnClick.
    /// </summary>
    public void ClearChatBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (CacheGuid == -1)
        {
            return;
        }

        {
            string ClearChatText = StrDictionary.GetClientDictionaryString(2712, CacheName);
            m_DeleteContent.text = ClearChatText;
            m_DeleteChatRecordObj.SetActive(true);
        }
    }

    void CloseChatRecordPanel()
    {
        m_DeleteChatRecordObj.SetActive(false);
    }

    #region Inspector面板的按钮控制函数
    /// <summary>
    /// Clears the stored history for CacheGuid and then rebuilds the list from the friend manager.
    /// </summary>
    public void OkBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            GameManager.gameManager.FriendManager.ClearChatByGuid(CacheGuid);
            UpdateChatMessage();
        CloseChatRecordPanel();
    }

    public void CloseMsgBtnOnClick()
    {
        MessageBoxLogic.CloseBox();
    }

    /// <summary>
    /// Ignored during WaitRead, so a new recording waits until the last one times out. Resetting to
    /// Invalid first clears stale drag and press flags before Start is shown. The touch y here is
    /// the baseline for drag-to-cancel.
    /// </summary>
    public void AudioBtnOnPress()
    {
        if (m_SpeechState == SpeechState.WaitRead)
        {
            return; ;
        }

        #region 录音相关
        GameManager.gameManager.SoundManager.BGMPause();
        GameManager.gameManager.SoundManager.SoundEffectPause();

        SetSpeechStateInvalid();
        m_IsPressSoundBtn = true;
        SetSpeechState(SpeechState.Start);
        GameManager.gameManager.ChatManager.BeginSpeech(EChannalType.PRIVATE, CacheGuid);
        TouchPositionY = UICamera.currentTouch.pos.y;

        //读表
        Tab_ChatLimit limitDB = DataInstance<Tab_ChatLimit>.Instance.GetDataById(8);
        if (limitDB != null)
        {
            MaxSpeechDuration = limitDB.MaxSpeechDuration;
        }
        #endregion

    }

    /// <summary>
    /// Sound resumes on every release, including ignored ones. Stopping needs a prior press and a
    /// live recording state. Cancle discards the recording, a failed EndSpeech resets with a tip,
    /// and success waits in WaitRead. UpdateSpeechState also calls this at the time limit, and the
    /// press flag it clears makes the later finger lift only resume sound.
    /// </summary>
    public void AudioBtnRelease()
    {
        #region 录音相关
        GameManager.gameManager.SoundManager.BGMGoesOn();
        GameManager.gameManager.SoundManager.SoundEffectGosOn();

        if (!m_IsPressSoundBtn)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Invalid || m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        m_IsPressSoundBtn = false;

        if (m_SpeechState == SpeechState.Cancle)
        {
            GameManager.gameManager.ChatManager.CancleSpeech();
            SetSpeechStateInvalid();
            MessageTipManager.ShowTips(2221);
        }
        else
            if (!GameManager.gameManager.ChatManager.EndSpeech())
            {
                SetSpeechStateInvalid();
                MessageTipManager.ShowTips(2212);
            }
            else
            {
                SetSpeechState(SpeechState.WaitRead);
            }

        #endregion
    }

    /// <summary>
    /// Checks run in order on the same speech time, so one call can move Start to End and release
    /// at once. Cancle is not timed here and waits for the release.
    /// </summary>
    private void UpdateSpeechState()
    {
        if (m_SpeechState == SpeechState.Invalid)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Start && GameManager.gameManager.ChatManager.GetSpeechTime() > 1.0f)
        {
            SetSpeechState(SpeechState.End);
        }

        if (m_SpeechState == SpeechState.End && GameManager.gameManager.ChatManager.GetSpeechTime() > MaxSpeechDuration)
        {
            AudioBtnRelease();
        }

        if (m_SpeechState == SpeechState.WaitRead && GameManager.gameManager.ChatManager.GetSpeechTime() > SpeechOutTime)
        {
            SetSpeechStateInvalid();
        }
    }

    public void OnDragStart()
    {
        IsDragSoundBtn = true;
        TouchPositionY = UICamera.currentTouch.pos.y;
    }

    /// <summary>
    /// The baseline follows the finger down. Example: a press at y 100 dragged to 80 moves the
    /// baseline to 80, and rising to 121 passes 80 + 40 and cancels. Nothing returns a press from
    /// Cancle.
    /// </summary>
    public void OnDrag()
    {
        if (!IsDragSoundBtn)
        {
            return;
        }
        if (m_SpeechState == SpeechState.Invalid || m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        if (m_SpeechState != SpeechState.Cancle)
        {
            if (TouchPositionY > UICamera.currentTouch.pos.y)
            {
                TouchPositionY = UICamera.currentTouch.pos.y;
            }
            if (UICamera.currentTouch.pos.y > TouchPositionY + TouchDelay)
            {
                SetSpeechState(SpeechState.Cancle);
            }
        }
    }

    public void OnDragEnd()
    {
        IsDragSoundBtn = false;
    }

    /// <summary>
    /// Clearing the flags makes any later release or drag from the same touch a no-op.
    /// </summary>
    public void SetSpeechStateInvalid()
    {
        SetSpeechState(SpeechState.Invalid);
        IsDragSoundBtn = false;
        m_IsPressSoundBtn = false;
    }

    /// <summary>
    /// Setting the current state again returns early. Otherwise the panel is shown with all four
    /// children hidden and then only the child for the new state is shown; Invalid hides the whole
    /// panel.
    /// </summary>
    private void SetSpeechState(SpeechState state)
    {
        if (m_SpeechState == state)
        {
            return;
        }

        m_SpeechState = state;

        SpeechPanel.SetActive(true);
        StartSpeech.SetActive(false);
        EndSpeech.SetActive(false);
        CancleSpeech.SetActive(false);
        WaitReadSpeech.SetActive(false);
        switch (state)
        {
            case SpeechState.Start:
                StartSpeech.SetActive(true);
                break;
            case SpeechState.End:
                EndSpeech.SetActive(true);
                break;
            case SpeechState.Cancle:
                CancleSpeech.SetActive(true);
                break;
            case SpeechState.WaitRead:
                WaitReadSpeech.SetActive(true);
                break;
            case SpeechState.Invalid:
                SpeechPanel.SetActive(false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Removes every newline so the input stays on one line.
    /// </summary>
    public void OnInputChange()
    {
        if (m_ChatMessage.value.Contains("\n"))
        {
            m_ChatMessage.value = m_ChatMessage.value.Replace("\n", "");
        }
    }

    public void OpenMissionPanel(int nMissionId)
    {
        if (m_chatMissionPanel != null)
        {
            m_chatMissionPanel.ShowChatMissionPanel(nMissionId);
        }
    }

    /// <summary>
    /// Deactivates rows without destroying them; UpdateChatMessage is what destroys and rebuilds
    /// them.
    /// </summary>
    public void HideGridItem()
    {
        if (m_ChatTable != null)
        {
            Transform parent = m_ChatTable.transform;
            if (parent.childCount > 0)
            {
                for (int i = 0; i < parent.childCount; i++)
                {
                    if (parent.GetChild(i) != null)
                    {
                        parent.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    #endregion
    #endregion
    /// <summary>
    /// Keeps mUrlDataList in step with edits. If text was only added, positions move by what was
    /// added in front of the old text. If text was removed, a URL is dropped when its start is
    /// past the end of the string, or when its shown text no longer sits at StartPos. If the
    /// prefix before a URL changed, that URL moves back by the number of characters removed.
    /// </summary>
    public void OnInputFieldChange()
    {
        // Stripping a newline sets the value again, which calls this again with the stripped text,
        // so this call stops there.
        string str = m_ChatMessage.value;

        if (m_ChatMessage.value.Contains("\n"))
        {
            m_ChatMessage.value = m_ChatMessage.value.Replace("\n", "");
            return;
        }

        if (str.Equals(mInputStr))
        {
            return;
        }
        else if (str.Contains(mInputStr))
        {
            // The first index of the old text in the new text is the count of characters added in
            // front of it. Example: "abc" to "xxabcd" gives 2 and every link moves forward 2,
            // while typing only at the end gives 0 and no shift.
            int addLen = str.IndexOf(mInputStr, StringComparison.Ordinal);
            if (addLen > 0)
            {
                for (int index = 0; index < mUrlDataList.Count; index++)
                {
                    mUrlDataList[index].StartPos += addLen;
                }
            }
            mInputStr = str;
        }
        else
        {
            if (string.IsNullOrEmpty(str))
            {
                mInputStr = str;
                mUrlDataList.Clear();
                return;
            }

            for (int index = 0; index < mUrlDataList.Count; index++)
            {
                UrlData nData = mUrlDataList[index];
                // A link whose start lies beyond the new end cannot be kept.
                if (str.Length < nData.StartPos)
                {
                    mUrlDataList.RemoveAt(index);
                    index--;
                }
                else if (str.Substring(0, nData.StartPos).Equals(mInputStr.Substring(0, nData.StartPos)))
                {
                    if (nData.StartPos + nData.ShowStr.Length > str.Length)
                    {
                        mUrlDataList.RemoveAt(index);
                        index--;
                    }
                    else if (!str.Substring(nData.StartPos, nData.ShowStr.Length).Equals(nData.ShowStr))
                    {
                        mUrlDataList.RemoveAt(index);
                        index--;
                    }
                }
                else
                {
                    // The shift is the net change in length: 10 characters cut to 7 moves the link
                    // back 3, and a replacement that lengthens the text moves it forward.
                    nData.StartPos -= (mInputStr.Length - str.Length);
                }
            }

            mInputStr = str;
        }
    }

    #region pos

    /// <summary>
    /// At a width of 390 or more the label is anchored on the right at m_RightPos, and below that
    /// it anchors on the left at m_LeftPos. m_IsPosRight makes ChangePos run only when the side
    /// changes, not on every Update.
    /// </summary>
    const int WIDTH = 390;
    bool m_IsPosRight;
    void ChangeInputLabelPos()
    {
        if (InputLabel.width >= WIDTH)
        {
            if (!m_IsPosRight)
            {
                m_IsPosRight = true;
                ChangePos(m_IsPosRight);
            }
        }
        else
        {
            if (m_IsPosRight)
            {
                m_IsPosRight = false;
                ChangePos(m_IsPosRight);
            }
        }
    }

    /// <summary>
    /// localPosition is set after the pivot, so the final position is the stored vector whatever
    /// the pivot change did to the transform.
    /// </summary>
    void ChangePos(bool right)
    {
        if (right)
        {
            InputLabel.pivot = UIWidget.Pivot.Right;
            InputLabel.transform.localPosition = m_RightPos;

        }
        else
        {
            InputLabel.pivot = UIWidget.Pivot.Left;
            InputLabel.transform.localPosition = m_LeftPos;
        }
    }
    #endregion
}
