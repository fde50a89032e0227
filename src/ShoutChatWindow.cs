/*
 * Runs the player-shout marquee: one chat message at a time is rendered into a label that scrolls
 * left across a clipped panel. Emotion tags in the text are replaced by blank space, and pooled
 * sprite objects are placed at the measured x positions of those tags. URL segments are then
 * recoloured. The ChatManager flags IsPlayerShout and IsSystemShout, together with its
 * system-shout cache, decide whether a new shout may start. Each frame, Update moves the current
 * shout first and then tries to start the next one.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class ShoutChatWindow : ComponentBase
{
    /// 私有
    private ChatManager ChatManager { get { return GameManager.gameManager.ChatManager; } }

    private GameObject m_Main;
    private UIPanel m_Panel;
    private UILabel m_Label;
    private UIAtlas m_Atlas;
    private GameObject m_EmotionRoot;
    private Transform m_EmotionRootTr;
    private GameObject m_EmotionPrefab;

    /// <summary>
    /// Extra x offset added to each emotion sprite's measured position.
    /// </summary>
    private int OFFSET = 3;             //转移偏移量
    private int EMOTIONSIZE = 30;       //emotion转移尺寸
    private float Speed = 90;
    /// <summary>
    /// Two full-width spaces that replace each emotion tag, so the label leaves room for the sprite
    /// drawn over it.
    /// </summary>
    private string SPACE_STRING = "　　";
    /// <summary>
    /// Left edge of the panel's view; a shout ends once the label has scrolled past it.
    /// </summary>
    private float m_LeftPosX;//移动最左边节点
    private List<Garrevex.UrlData> m_UrlDataList = new List<Garrevex.UrlData>();
    private AttributeList m_AttriList;

    void InitAttr()
    {
        // Guarded so the attribute lookups happen only once, whether Awake or ReSetShoutMessage
        // calls first.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_Main = m_AttriList.m_lstGameObj[0];
            m_Panel = m_AttriList.m_lstGameObj[1].GetComponent<UIPanel>();
            m_Label = m_AttriList.m_lstLabel[0];
            m_Atlas = m_AttriList.m_lstGameObj[2].GetComponent<UIAtlas>();
            m_EmotionRoot = m_AttriList.m_lstGameObj[3];
            m_EmotionRootTr = m_EmotionRoot.transform;
            m_EmotionPrefab = m_AttriList.m_lstGameObj[4];
        }
    }
    /// <summary>
    /// 重置聊天内容
    /// </summary>
    /// <param name="chatinfo"></param>
    public void ReSetShoutMessage(ChatInfo chatinfo)
    {
        InitAttr();
        Clear();
        SetUrlData(chatinfo.UrlData);

        StringBuilder nameStr = MyStrBuilder.Get();
        nameStr.Append("[");
        nameStr.Append(chatinfo.Name);
        nameStr.Append("]");
        string name = nameStr.ToString();
        MyStrBuilder.Recycle(nameStr);
        StringBuilder sb = MyStrBuilder.Get() ;
        // Builds "[name]" in the world-channel colour, then switches to a fixed colour for the
        // message body.
        sb.Append(ChatTool.SetTextColor(ChatTool.GetChannalColor(Garrevex.EChannalType.WORLD), name));
        sb.Append(" [2D303CFF]");
        sb.Append(chatinfo.Contents);
        string content = sb.ToString();
        MyStrBuilder.Recycle(sb);
        //文本加上间隔符号设置表情位置
        content = content.Replace("\n", "");
        content = SetEmotionSpace(content);
        content = UpdateShortUrlItem(content, chatinfo);

        UIManager.SetLabel(m_Label, content);
    }

    /// <summary>
    /// 设置表情位置（偏移）
    /// </summary>
    /// <param name="fulltext"></param>
    private string SetEmotionSpace(string fulltext)
    {
        int start = 0, end = 0;
        string emotionString = "";
        string other = fulltext;
        string tempString = fulltext;
        int emotionCount = 0;

        //循环判断文本中是否有表情
        while (ChatTool.IsContainEmotion(other, tempString, out start, out end, out emotionString))
        {
            //检查文字
            ChatTool.SetUpNGUIText(m_Label);
            // Measured on `other`, so earlier emotions count as their replacement spaces in the x
            // position.
            float positionX = GetEmotionPositionX(other, emotionString);

            //获取当前表情的避开替换文本的下标
            start = other.IndexOf(emotionString);
            // `end` is the absolute index of the first ']' at or after the tag's start.
            end = start + other.Substring(other.IndexOf(emotionString)).IndexOf("]");
            //获取表情元素
            string emotionIndex = emotionString.Substring(2).Replace("]", "");
            int expressionId = 1;
            if (!int.TryParse(emotionIndex, out expressionId))
            {
                expressionId = -1;
            }

            Garrevex.Tab_ChatExpression data = Garrevex.DataInstance<Garrevex.Tab_ChatExpression>.Instance.GetDataById(expressionId);
            if (null == data)
            {
                LogModule.ErrorLog("Emotion Id Is Not Find !");
            }

            GameObject go = null;
            // Emotion objects are pooled by order: the n-th emotion reuses the n-th child of the
            // root and creates a new object only when the pool is short.
            if (m_EmotionRootTr.childCount > emotionCount)
            {
                go = m_EmotionRootTr.GetChild(emotionCount).gameObject;
                go.SetActive(true);
            }
            if (go == null)
            {
                go = GameObject.Instantiate(m_EmotionPrefab);
            }

            go.name = expressionId.ToString();
            UISpriteAnimation uisa = go.GetComponent<UISpriteAnimation>();
            if (uisa == null)
            {
                uisa = go.AddComponent<UISpriteAnimation>();
            }
            uisa.framesPerSecond = data.Frames;
            uisa.namePrefix = data.Icon;
            uisa.ResetToBeginning();

            UISprite uiSprite = go.GetComponent<UISprite>();
            if (null == uiSprite)
            {
                LogModule.ErrorLog("UISprite is not Find !");
            }

            uiSprite.spriteName = data.Icon + "01";
            uiSprite.pivot = UIWidget.Pivot.Right;
            uiSprite.MakePixelPerfect();
            uiSprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;
            uiSprite.width = EMOTIONSIZE;
            uiSprite.height = EMOTIONSIZE;

            // Drag, button and collider components are disabled so emotion sprites in the marquee
            // do not respond to input.
            UIDragScrollView dragScroll = go.GetComponent<UIDragScrollView>();
            if (dragScroll != null)
            {
                dragScroll.enabled = false;
            }

            UIButton uiButton = go.GetComponent<UIButton>();
            if (uiButton != null)
            {
                uiButton.enabled = false;
            }

            BoxCollider collider = go.GetComponent<BoxCollider>();
            if (collider != null)
            {
                collider.enabled = false;
            }

            go.transform.parent = m_EmotionRoot.gameObject.transform;
            go.transform.localPosition = new Vector3(positionX + OFFSET, 0, 0);
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;

            tempString = other.Substring(end + 1);
            // For example, "ab[xy]cd" with start 2 and end 5 becomes "ab" + SPACE_STRING + "cd".
            other = other.Substring(0, start) + SPACE_STRING + other.Substring(end + 1);
            emotionCount++;
        }

        return other;
    }

    /// <summary>
    /// 获取表情的X坐标
    /// </summary>
    /// <returns></returns>
    private float GetEmotionPositionX(string text, string system)
    {
        // Very large widths keep NGUIText from wrapping, so the printed width of the prefix before
        // the tag is its true single-line width.
        NGUIText.rectWidth = 1000000;
        NGUIText.regionWidth = 1000000;
        int index = text.IndexOf(system);
        string other = text.Substring(0, index);
        // Depends on ChatTool.SetUpNGUIText having loaded this label's font settings just before,
        // as SetEmotionSpace does.
        Vector2 vector = NGUIText.CalculatePrintedSize(other);
        return vector.x;
    }

    private void Clear()
    {
        float width = m_Panel.GetViewSize().x;
        float x = m_Panel.transform.localPosition.x;
        // For a panel at x 0 with a view width of 600, the left edge is -300 and the label starts
        // at 300, just off the right side.
        m_LeftPosX = x - width / 2;
        m_Label.transform.localPosition = new Vector3(width / 2 + x, 0, 0);

        // Emotion objects are hidden rather than destroyed so the next shout can reuse them.
        for (int i = 0; i < m_EmotionRootTr.childCount; i++)
        {
            m_EmotionRootTr.GetChild(i).gameObject.SetActive(false);
        }

        m_UrlDataList.Clear();
    }

    public override void Awake()
    {
        InitAttr();
        // Frame timer: Update and the scrolling run every frame.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    void Start()
    {
        Clear();
    }

    public override void Update()
    {
        //聊天Shout
        UpdateShoutMoving();
        this.UpdateShoutMessage();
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

        // A new shout waits while one is already scrolling, while a system shout is active, or
        // while system shouts are cached, so system shouts take priority.
        if (this.ChatManager.IsPlayerShout)
        {
            return;
        }
        if (this.ChatManager.IsSystemShout)
        {
            return;
        }
        //跑马灯缓存有内容
        if (this.ChatManager.SystemShoutContainCache())
        {
            return;
        }
        ChatInfo mChat = this.ChatManager.GetShoutMessage();
        if (mChat == null)
        {
            return;
        }
        ReSetShoutMessage(mChat);
        // Setting IsPlayerShout blocks further shouts until UpdateShoutMoving clears it.
        this.ChatManager.IsPlayerShout = true;
        m_Main.SetActive(this.ChatManager.IsPlayerShout);

        // The chat is recycled only after its text has been rendered into the label and its URL
        // data cloned.
        mChat.Recycle();
    }

    /// <summary>
    /// 公告移动
    /// </summary>
    private void UpdateShoutMoving()
    {
        if (!this.ChatManager.IsPlayerShout)
        {
            return;
        }

        Vector3 pos = m_Label.transform.localPosition;
        // Speed is in units per second; at 90 and a 0.02 s frame, the label moves 1.8 units.
        pos += Vector3.left * Speed * Time.deltaTime;
        m_Label.transform.localPosition = pos;

        // The shout ends when pos.x plus the label width falls below the left edge: with the edge
        // at -300 and a width of 400, that is when x drops below -700. Because moving runs before
        // UpdateShoutMessage, the next shout can start in the same frame.
        if (pos.x + m_Label.width < m_LeftPosX)
        {
            this.ChatManager.IsPlayerShout = false;
            m_Main.SetActive(this.ChatManager.IsPlayerShout);
        }
    }

    /// <summary>
    /// 查看跑马灯是否有可点击文本
    /// </summary>
    /// <param name="text"></param>
    /// <param name="chat"></param>
    /// <returns></returns>
    private string UpdateShortUrlItem(string text, ChatInfo chat)
    {
        if (chat.UrlData == null)
        {
            return text;
        }
        int temp = 0;
        for (int i = 0; i < chat.UrlData.Count; i++)
        {
            string urlname = chat.UrlData[i].ShowStr;
            // Searches only from just after the previous replacement, so the URL entries must
            // appear in the text in list order. An entry that is not found is skipped and the
            // search start is left unchanged.
            int tempIndex = text.IndexOf(urlname, temp);
            if (tempIndex >= 0 && tempIndex >= temp)
            {
                text = text.Remove(tempIndex, urlname.Length);
                urlname = ChatTool.SetURLColor(chat.UrlData[i], urlname);
                text = text.Insert(tempIndex, urlname);
                // The search start moves past the coloured insertion, so later searches never
                // match inside it.
                temp = tempIndex + urlname.Length;
            }
        }
        return text;
    }

    private void SetUrlData(List<Garrevex.UrlData> url)
    {
        if (url == null)
        {
            return;
        }
        for (int i = 0; i < url.Count; i++)
        {
            // Each entry is cloned because the source ChatInfo is recycled after display; the list
            // was emptied by Clear just before.
            m_UrlDataList.Add(ChatTool.CloneUrlData(url[i]));
        }
    }


}
