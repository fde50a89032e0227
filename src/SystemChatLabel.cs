/*
 * Renders one system chat row: a coloured channel tag, and message text with clickable links and
 * an inline emoticon sprite. SetChatInfo rewrites link spans through SetSystemUrlData, pulls the
 * emoticon name out with GetSprite and sets the label. Sprites are then placed by measuring
 * printed text in GetSpritePosition. A click is resolved to a link at the touch point, whose
 * position is stored before the link opens; otherwise it goes to the owning chat window when one
 * was given.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class SystemChatLabel : ComponentBase
{
    /// <summary>
    /// Full-width space marking where an emoticon sits; the sprite name follows it up to a closing
    /// bracket.
    /// </summary>
    string SPACE = "　";							 
    /// <summary>
    /// Sprite names pulled from the current message; InitSprite clears the list on each fill.
    /// </summary>
    List<string> m_SpriteList = new List<string>();
    public UILabel m_Channal = null;
    public UILabel m_Label = null;
    public GameObject m_SpriteRoot = null;
    public Transform m_SpriteRootTr = null;
    public UIAtlas m_Atlas = null;
    public UISprite mChannelBg = null;

    // God General Change add ChatWindow Call the function from this script
    private ChatWindow m_ChatWindow = null;     // God General Change
    /// <summary>
    /// Clones of the message's links, with positions adjusted to the rewritten text. OnClickLabel
    /// looks links up here.
    /// </summary>
    private List<UrlData> m_UrlData = null;     // God General Change

    /// <summary>
    /// Awake overwrites this, HEIGHT and SPRITEHEIGHT with the first three int values from the
    /// AttributeList.
    /// </summary>
    public int LabelPosX = 60;
    /// <summary>
    /// Line height that GetSpritePosition uses both to detect wrapping and to step down lines.
    /// </summary>
    public int HEIGHT = 23;
    public int SPRITEHEIGHT = 25;
    const int OFFSET = 2;

    public override void Awake()
    {
        // Expects a child at chat/Emotion, at least four objects and three ints; none of these
        // reads are guarded.
        m_SpriteRoot = transform.Find("chat/Emotion").gameObject;
        m_SpriteRootTr = m_SpriteRoot.transform;

        AttributeList mainAttribute = transform.GetComponent<AttributeList>();
        m_Channal = mainAttribute.m_lstGameObj[0].GetComponent<UILabel>();
        m_Label = mainAttribute.m_lstGameObj[1].GetComponent<UILabel>();
        m_Atlas = mainAttribute.m_lstGameObj[2].GetComponent<UIAtlas>();
        mChannelBg = mainAttribute.m_lstGameObj[3].GetComponent<UISprite>();

        LabelPosX = mainAttribute.m_lstIntValue[0];
        HEIGHT = mainAttribute.m_lstIntValue[1];
        SPRITEHEIGHT = mainAttribute.m_lstIntValue[2];
    }

    public void SetChatInfo(ChatInfo chatInfo, ChatWindow chatWindow)
    {
        if (m_UrlData == null) m_UrlData = new List<UrlData>();
        m_UrlData.Clear();

        SetCharWindow(chatWindow);

        InitSprite();

        string channel = ChatTool.GetChannelLabel(chatInfo.Channal);

        int indexChangeAddress = m_ChatWindow == null ? 0 : 1;
        int bIsServer = chatInfo.Guid > 0 ? 1 : 0;
        // The colour index packs two flags: bit 1 is set for a positive Guid, and bit 0 when a
        // window is given. Example: a positive Guid with a window gives 3; neither gives 0.
        string strColor = ChatTool.GetChannalColor(chatInfo.Channal, bIsServer << 1 | indexChangeAddress);

        m_Channal.text = ChatTool.SetTextColor("[FBFFFFff]", channel);
        mChannelBg.spriteName = ChatTool.GetChannalSprite(chatInfo.Channal);

        string content = chatInfo.Contents;

        // Links are rewritten first, while their StartPos values still match the raw contents, and
        // only then is the emoticon name cut out.
        content = SetSystemUrlData(content, chatInfo.UrlData);

        content = GetSprite(content);

        if (m_ChatWindow != null)
        {
            // A fully transparent run of seven asterisks pushes the visible text right without
            // showing anything.
            content = "[00000000]*******[-]" + content;
        }

        content = ChatTool.SetTextColor(strColor, content);

        UIManager.SetLabel(m_Label, content);
		
		// Receives the final coloured text; AddSprite strips the markup before measuring.
		AddSprite(content);
			
		// The collider lets the label receive clicks, which are routed to OnClickLabel.
		NGUITools.AddWidgetCollider(m_Label.gameObject);
        UIEventListener.Get(m_Label.gameObject).onClick = OnClickLabel;

        Vector3 vector3 = m_Label.transform.localPosition;
        vector3.x = LabelPosX;
        m_Label.transform.localPosition = vector3;
    }

    void SetCharWindow(ChatWindow window)
    {
        m_ChatWindow = window;

        // With a window, the label's drag-scroll component is disabled, so drags on it no longer
        // scroll.
        if (window != null)
        {
            UIDragScrollView dragView = m_Label.GetComponent<UIDragScrollView>();

            if (dragView != null)
            {
                dragView.enabled = false;
            }
        }
    }

    public void OnClickLabel(GameObject go)
    {
        Vector3 hit = UICamera.lastWorldPosition;
        // Looks for a link at the last touch point; an empty result means no link was hit.
        string strUrl = m_Label.GetUrlAtPosition(hit);
        if (!string.IsNullOrEmpty(strUrl))
        {
            // GodGeneral Change Make Chat Url Position 
            Vector3 pos = Vector3.zero;
            UrlData urlData = ChatTool.GetUrlDataByUrlstr(m_UrlData, strUrl);
            if (urlData != null)
            {
                // When the link is not in m_UrlData, pos stays zero and the label's origin is
                // stored instead.
                ChatTool.GetUrlPositionInLabel(m_Label, ChatTool.GetFullUrlString(urlData), out pos);
            }
            pos = UIRoot.list[0].transform.InverseTransformPoint(m_Label.cachedTransform.TransformPoint(pos));
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;


            ChatTool.OnClickLink(strUrl, true);
        }
        else
        {
            // Clicks off a link open the full chat only when a window was supplied.
            if (m_ChatWindow != null)
            {
                m_ChatWindow.OnShowChatUIBtnOnClick();
            }
        }
    }

    private string SetSystemUrlData(string strText, List<UrlData> urlData)
    {
        // Copies the links, then for each one finds its span in the text starting at StartPos. The
        // span is replaced with the coloured full link string, and the StartPos of later links
        // shifts by the change in text length. If anything throws, including a null list, the
        // exception is logged only in the editor or development builds, and the text is returned
        // as rewritten so far.
        if (string.IsNullOrEmpty(strText)) return strText;

        try
        {
            for (int i = 0; i < urlData.Count; i++)
            {
                m_UrlData.Add(ChatTool.CloneUrlData(urlData[i]));
            }

            for (int i = 0; i < m_UrlData.Count; i++)
            {
                string strKongGe = "";

                // When a link ends exactly where the next one starts, a space is added after the
                // first so the two stay separate.
                if (m_UrlData.Count > (i + 1) &&
                    m_UrlData[i].StartPos + m_UrlData[i].ShowStr.Length == m_UrlData[i + 1].StartPos)
                {
                    strKongGe = " "; // 1 space / 1 \u3000
                }

                string strUrlName = "";
                int nOldLength = m_UrlData[i].StartPos;
                int nOldLength1 = 0;
                int nLength1 = 0;
                // Matches ShowStr against the text character by character. A text character that
                // does not match is still collected, but j does not advance, so markup inside the
                // span is absorbed. Example: ShowStr ab against a[x]b collects a[x]b. The scan
                // also stops at the end of the text.
                for(int j = 0; j < m_UrlData[i].ShowStr.Length; j++)
                {
                    if (nOldLength + nOldLength1 >= strText.Length)
                    {
                        break;
                    }

                    strUrlName += strText[nOldLength + nOldLength1];
                    if (strText[nOldLength + nOldLength1] != m_UrlData[i].ShowStr[j])
                    {
                        j--;
                    }
                    nOldLength1++;
                }
                nLength1 = strText.Length;
                
                m_UrlData[i].ShowStr = strUrlName; // UiUrlData ShowStr : 原json
                
                strText = strText.Remove(m_UrlData[i].StartPos, m_UrlData[i].ShowStr.Length);

                strUrlName = ChatTool.SetURLColor(ChatTool.GetUrlString(m_UrlData[i]), strUrlName);

                m_UrlData[i].ShowStr = strUrlName; // UiUrlData ShowStr : 处理后的json，ex-name等标签都已解析为显示所需的文本

                strText = strText.Insert(m_UrlData[i].StartPos, ChatTool.GetFullUrlString(m_UrlData[i]) + strKongGe);

                // The delta is the new length minus the old, so links after i move by exactly how
                // much this replacement grew the text.
                ChatTool.ResetUrlDataStartPosition(m_UrlData, i + 1, m_UrlData[i].StartPos, strText.Length - nLength1);

            }
        }
        catch(Exception e)
        {
            if (EnvUtils.IsUnity_Editor() ||
                EnvUtils.IsDEVELOPMENT_BUILD())
            {
                LogModule.DebugLog(string.Format("{0} {1}", strText, e));
            }
        }

        return strText;
    }

    /// <summary>
    /// 隐藏出现过的表情图片。
    /// </summary>
    private void InitSprite()
    {
        m_SpriteList.Clear();

        Transform trans = m_SpriteRootTr;
        // Children are only hidden, not destroyed, so CreateSprite can reuse them by index.
        for (int i = 0; i < trans.childCount; i++)
        {
            trans.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 返回除图片名字外的原字符串
    /// </summary>
    /// <param name="nFullstring">传入的带图片名字的字符串</param>
    private string GetSprite(string nFullstring)
    {
        // Only the first full-width space is handled, so one call yields at most one emoticon. The
        // name runs to the next ], and the name and bracket are removed while the space stays as
        // the placeholder. Example: hi, full-width space, smile]there gives the sprite smile and
        // the text hi, full-width space, there. Without a ], the text is returned unchanged.
        int index = nFullstring.IndexOf(SPACE);

        if (index >= 0)
        {
            int length = nFullstring.Substring(index + SPACE.Length).IndexOf("]");
            if (length < 0) return nFullstring;
            string strSprite = nFullstring.Substring(index + SPACE.Length, length);
            m_SpriteList.Add(strSprite);

			nFullstring = nFullstring.Remove(index + SPACE.Length, strSprite.Length + 1);
        }

        return nFullstring;
    }

    /// <summary>
    /// 添加表情
    /// </summary>
    /// <param name="nFullstring">字符串中需填有表情横线，否则无效果。
    /// 在需显示表情的位置填入一个全角空格即可。
    /// </param>
    private void AddSprite(string nFullstring)
    {
        if (m_SpriteList.Count <= 0) return;

        Vector2 spritePosition = Vector2.zero;
        string strText = NGUIText.StripSymbols(nFullstring);

        ChatTool.SetUpNGUIText(m_Label);

        for (int i = 0; i < m_SpriteList.Count; i++)
        {
            // Each pass measures up to the next full-width space, then drops the text through that
            // space, so the next sprite is measured from the remaining text.
            spritePosition = GetSpritePosition(strText);
            CreateSprite(spritePosition, i);
            strText = strText.Substring(strText.IndexOf(SPACE) + 1);
        }
    }

    /// <summary>
    /// 根据文本长度返回显示坐标
    /// </summary>
    /// <param name="nText">纯文本信息</param>
    private Vector2 GetSpritePosition(string nText)
    {
        // Walks the text up to the first full-width space, measuring the current line segment from
        // tCount. When the segment prints taller than HEIGHT, a wrap is assumed, y steps down one
        // line and the segment restarts. At the space, x becomes the width of the segment before
        // it, or 0 when the space itself would wrap. The final HEIGHT step puts y at the line's
        // bottom, matching the sprite's bottom-left pivot. With no space, n is -1 and (0, 0) is
        // returned.
        Vector2 location = Vector2.zero;
        int n = nText.IndexOf(SPACE);
        int tCount = 0;
        for (int i = 0; i <= n; i++)
        {
            string tStr = nText.Substring(tCount, i + 1 - tCount);
            string tSpace = tStr + SPACE;
            float height = NGUIText.CalculatePrintedSize(tStr).y;

            if (i == n)
            {
                if (height > HEIGHT)
                {
                    location.y += HEIGHT;
                    tCount = i;
                    location.x = NGUIText.CalculatePrintedSize(nText.Substring(tCount, i - tCount)).x;

                }
                else if (NGUIText.CalculatePrintedSize(tSpace).y > HEIGHT)
                {
                    location.y += HEIGHT;
                    location.x = 0;
                }
                else
                {
                    location.x = NGUIText.CalculatePrintedSize(nText.Substring(tCount, i - tCount)).x;
                }
                location.y += HEIGHT;
            }
            else
            {
                if (height > HEIGHT)
                {
                    location.y += HEIGHT;
                    tCount = i + 1;
                }
            }
        }
        return location;
    }

    /// <summary>
    /// 根据图片的相对位置坐标和序列设置图片坐标。
    /// </summary>
    /// <param name="nPosition">在Lable显示的相对坐标</param>
    /// <param name="nIndex">当前第几张表情</param>
    private void CreateSprite(Vector2 nPosition, int nIndex)
    {
        Transform go = null;
        UISprite sprite = null;
        // Reuses the child at the same index when it has a UISprite; otherwise a new sprite is
        // added at depth 23.
        if (m_SpriteRootTr.childCount > nIndex)
        {
            go = m_SpriteRootTr.GetChild(nIndex);
        }
        if (go != null && go.GetComponent<UISprite>() != null)
        {
            sprite = go.GetComponent<UISprite>();
            sprite.atlas = m_Atlas;
            sprite.spriteName = m_SpriteList[nIndex];
        }
        if (sprite == null)
        {
            // You must specify valid sprite name.
            sprite = NGUITools.AddSprite(m_SpriteRoot, m_Atlas, m_SpriteList[nIndex], 23);
        }


        if (sprite != null)
        {
            sprite.pivot = UIWidget.Pivot.BottomLeft;
            sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
            sprite.height = SPRITEHEIGHT;
            // The label's y grows downward, so y is negated; OFFSET adds a 2 px gap after the
            // preceding text.
            sprite.transform.localPosition = new Vector3(nPosition.x + OFFSET, -nPosition.y, 0);
            sprite.transform.localRotation = Quaternion.identity;
            sprite.transform.localScale = Vector3.one;
            sprite.gameObject.SetActive(true);
        }
    }
}
