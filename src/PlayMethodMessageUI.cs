/*
 * Shows timed gameplay-broadcast messages in a single banner and mirrors each one into the main
 * chat as a system message. Messages arrive through the Event_AddPlayMethodChat event or are
 * generated from the broadcast table. Type 0 is shown at once and every other type waits in a
 * queue. Update runs on the timer created in Awake: each tick it first ages the message on screen,
 * then counts down to the next broadcast. When the countdown ends, one table message is generated
 * and the oldest queued chat is shown, unless a message is already on screen or a load is in
 * progress.
 */
using Garrevex;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PlayMethodMessageUI : ComponentBase
{
    /// <summary>
    /// Queued broadcast entry: Type 1 is subject to CheckLimit, and an ID of -1 is never saved as
    /// the last played message.
    /// </summary>
    public class PlayMethodChat
    {
        public int Type { get; set; }
        public int ID { get; set; }
        public ChatInfo ChatUnit { get; set; }

        public PlayMethodChat(int nType, int nId , ChatInfo vChat)
        {
            Type = nType;
            ID = nId;
            ChatUnit = vChat;
        }
    }

    /// UI
    private GameObject m_Main;
    private UILabel m_Label;
    private UISprite m_BgIcon;
    private CommonEffect m_Effect;

    /// Data
    private Queue<PlayMethodChat> m_ChatQueue = new Queue<PlayMethodChat>();

    /// <summary>
    /// Number of rows in the broadcast table, used as the modulus when stepping through message
    /// ids.
    /// </summary>
    private int m_MessageCount = 10;
    private bool m_isOnShow = false;

    /// <summary>
    /// Update ticks left before the next broadcast attempt; it is set to a random value between 180
    /// and 300.
    /// </summary>
    float m_TotalTime = 0 ;  //总时间
    /// <summary>
    /// Update ticks the current banner has been visible; UpdateShoutEnd hides it at 4.
    /// </summary>
    float m_EndTime = 0 ;    //结束时间

    private AttributeList m_AttriList;
    private Tab_PlayMethodBroadcast m_CacheData;
    // Use this for initialization
    public override void Awake()
    {
        InitAttr();

        // The event subscription is made in OnEnable, which is called here explicitly, and
        // released in OnDisable, which OnDestroy calls.
        m_ChatQueue.Clear();

        //设定下一次玩法广播的时间
        m_TotalTime = RandomHelper.Instance.Range(180, 300);

        Clear();
        m_MessageCount = Garrevex.DataInstance<Garrevex.Tab_PlayMethodBroadcast>.Instance.ListData.Count;
        this.OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    void InitAttr()
    {
        m_AttriList = GetAttrList();
        m_Main = m_AttriList.m_lstGameObj[0];
        m_Label = m_AttriList.m_lstLabel[0];
        m_BgIcon = m_AttriList.m_lstSprite[0];
        m_Effect = CheckAndAddComp<CommonEffect>(m_AttriList.m_lstGameObj[1]);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        this.OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int, ChatInfo>(EEventType.Event_AddPlayMethodChat, AddPlayMethodChat);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int, ChatInfo>(EEventType.Event_AddPlayMethodChat, AddPlayMethodChat);
    }

    public override void Update()
    {
        UpdateShoutEnd();

        // Players above the server's level limit get no broadcasts, and their countdown is frozen,
        // but a banner already showing still expires because UpdateShoutEnd runs first.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >
            GameManager.gameManager.ServerCfg.PlayMethodBroadcastLimit)
        {
            return;
        }

        if (m_TotalTime <= 0)
        {
            int time = RandomHelper.Instance.Range(180, 300);
            m_TotalTime = time;
            UpdateShoutMessage();
        }
        else
        {
            m_TotalTime--;
        }
    }

    private void AddPlayMethodChat(int nType, int nId, ChatInfo vChat)
    {
        // Type 0 skips the queue and CheckLimit, replaces whatever is showing and restarts the
        // visible time from zero.
        if (nType == 0)
        {
            GameManager.gameManager.ChatManager.AddMianSystemMsgByPlayMothod(vChat);
            m_EndTime = 0;
            this.ReSetShoutMessage(vChat.Contents);
            m_isOnShow = true ;
            m_Main.SetActive(m_isOnShow);
            vChat.Recycle();
            return;
        }

        PlayMethodChat pChat = new PlayMethodChat(nType, nId,vChat);
        m_ChatQueue.Enqueue(pChat);
    }

    private void GetMessage(int nId)
    {
        // Walks forward through ids, wrapping to 0 after the last, until a record's MinLvl..MaxLvl
        // range contains the player's level; that record is cached in m_CacheData.
        Tab_PlayMethodBroadcast record = DataInstance<Tab_PlayMethodBroadcast>.Instance.GetDataById(nId);

        if (record.MinLvl <= GameManager.gameManager.PlayerDataPool.AttrData.Level &&
            record.MaxLvl >= GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            m_CacheData = record;
        }
        else
        {
            GetMessage((++nId) % m_MessageCount);
        }
    }
    
    private void CreatePlayMethodMessage()
    {
        // With 10 rows and a stored last id of 9, the search starts at (9 + 1) % 10 = 0.
        int id = (PlayerPreferenceData.LastPlayMethodMessageID + 1) % m_MessageCount; //存的Key为ID + 1
        GetMessage(id);

        if (m_CacheData == null)
        {
            m_CacheData = Garrevex.DataInstance<Garrevex.Tab_PlayMethodBroadcast>.Instance.GetDataById(0);
            string msg = StrDictionary.GetClientDictionaryString(m_CacheData.StrDic);
            ChatInfo mChat = ChatTool.AllocChat();
            mChat.Init(msg, false);
            // Fallback path: record 0 is used and queued with ID 0.
            AddPlayMethodChat(1,0, mChat);
            return;
        }

        string msg2 = StrDictionary.GetClientDictionaryString(m_CacheData.StrDic);
        ChatInfo mChat2 = ChatTool.AllocChat();
        mChat2.Init(msg2, false);
        // Generated messages are queued as type 1, so CheckLimit applies to them when they are
        // dequeued.
        AddPlayMethodChat(1,m_CacheData.ID, mChat2);

    }

    /// <summary>
    /// 开启公告
    /// </summary>
    private void UpdateShoutMessage()
    {
        if (LoadingWindow.IsLoading)
        {
            return;
        }

        if (m_isOnShow)
        {
            return;
        }

        //先生成玩法广播缓存
        CreatePlayMethodMessage();

        if (m_ChatQueue.Count == 0)
        {
            return;
        }

        PlayMethodChat mChat =  m_ChatQueue.Dequeue();
        if (mChat == null)
        {
            return;
        }

        // A rejected chat has already been dequeued, so it is recycled without being shown.
        if (!CheckLimit(mChat.Type))
        {
            mChat.ChatUnit.Recycle();
            return;
        }

        //记录玩法广播最后播放的ID
        if (mChat.ID != -1)
        {
            // Saving the id makes the next CreatePlayMethodMessage search start just after this
            // message.
            PlayerPreferenceData.LastPlayMethodMessageID =  mChat.ID;
        }

        GameManager.gameManager.ChatManager.AddMianSystemMsgByPlayMothod(mChat.ChatUnit);
        this.ReSetShoutMessage(mChat.ChatUnit.Contents);

        m_isOnShow = true;
        m_Main.SetActive(m_isOnShow);

        mChat.ChatUnit.Recycle();
    }


    /// <summary>
    /// 更新结束
    /// </summary>
    private void UpdateShoutEnd()
    {
        if (m_isOnShow)
        {
            m_EndTime++;

            // The banner stays visible for four Update ticks, then the label is emptied, the
            // banner is hidden and its effect is stopped.
            if (m_EndTime >= 4)
            {
                Clear();
                m_isOnShow = false;
                m_Main.SetActive(m_isOnShow);
                m_EndTime = 0;
                m_Effect.EffectInactive();
            }
        }
    }

    private bool CheckLimit(int nType)
    {
        // Only type 1 is restricted: it is rejected while the net bar or secure unlock window
        // exists, or in the mid-server, login or create-player scenes.
        if (nType == 1)
        {
            if (UIManager.GetUIByUIInfo(Garrevex.UIInfo.NetBarWindow) != null ||
            UIManager.GetUIByUIInfo(Garrevex.UIInfo.SecureUnlockWindow))
            {
                return false;
            }

            if (GameManager.gameManager.RunningScene == (int)Garrevex.EServerSceneType.MidServerBase ||
            GameManager.gameManager.RunningScene == (int)Garrevex.EServerSceneType.LoginScence ||
            GameManager.gameManager.RunningScene == (int)Garrevex.EServerSceneType.CreatPlayerScence)
            {
                return false;
            }
        }
        

        return true;
    }

    public void ReSetShoutMessage(string msg)
    {
        this.Clear();
        UIManager.SetLabel(m_Label, msg);

        // The effect is started by a coroutine after the label text is set, so it is sized from
        // the background sprite after the new text is applied.
        this.AddAndProcessCoroutine(PlayEffect());
    }

    #region Coroutines
    private IEnumerator PlayEffect()
    {
        yield return new WaitForEndOfFrame();
        // The effect gets the sprite's full width and 80% of its height, truncated: a height of 50
        // gives 40.
        m_Effect.EffectActive(m_BgIcon.width, (int)(m_BgIcon.height * 0.8f));
    }

    #endregion Coroutines
    void Clear()
    {
        m_Label.text = "";
    }
}
