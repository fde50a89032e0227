/*
 * Shows the same expression grid as the friend chat panel, but bound to the ChatWindow passed to
 * Init, and clicks append to that window's InputWindow. Widget lookup and cell building are each
 * guarded by a flag. That makes Awake, Init and SetScrollViewOrder repeatable in any order without
 * duplicate cells or close delegates. The scroll panel's sorting order can be raised and later
 * restored.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// 聊天窗口的表情面板：列出聊天表情（Tab_ChatExpression），点击把表情代码 [:id] 加到当前输入框
/// </summary>
public class ChatEmotionPanel : ComponentBase
{
    /// <summary>
    /// 面板底图，聊天窗口按它的高度抬起输入区
    /// </summary>
    public UISprite EmotionBg;

    private UIPanel m_ScrollPanel;
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private int m_DefaultOrder;
    private bool m_bInited;
    private bool m_bItemsBuilt;
    private ChatWindow m_ChatWindow;

    /// <summary>
    /// AttributeList：0 底图，1 滚动区域，2 表情格子，3 表情条目；按钮 0 关闭
    /// </summary>
    private void InitInspector()
    {
        // Init and SetScrollViewOrder also call this method, so the flag keeps the lookup and the
        // close-button delegate to a single run.
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        List<GameObject> lstObj = GetAttrList().m_lstGameObj;
        EmotionBg = lstObj[0].GetComponent<UISprite>();
        m_ScrollPanel = lstObj[1].GetComponent<UIPanel>();
        m_Grid = lstObj[2].GetComponent<UIGrid>();
        m_ItemPrefab = lstObj[3];
        m_ItemPrefab.SetActive(false);
        GetAttrList().m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseClick));
        if (m_ScrollPanel != null)
        {
            // The scroll panel's order at lookup time is saved so that a negative order can
            // restore it.
            m_DefaultOrder = m_ScrollPanel.sortingOrder;
        }
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void Init(ChatWindow chatWindow)
    {
        InitInspector();
        // Every Init rebinds the chat window, but the cells are built only on the first call.
        m_ChatWindow = chatWindow;
        BuildItems();
    }

    private void BuildItems()
    {
        if (m_bItemsBuilt)
        {
            return;
        }
        m_bItemsBuilt = true;
        List<Tab_ChatExpression> lstExpression = DataInstance<Tab_ChatExpression>.Instance.ListData;
        for (int i = 0; i < lstExpression.Count; i++)
        {
            Tab_ChatExpression expression = lstExpression[i];
            GameObject item = NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            item.SetActive(true);
            item.name = expression.Id.ToString();
            UISprite sprite = item.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = expression.Icon + "01";
            }
            UIEventListener.Get(item).onClick = OnEmotionClick;
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// 表情区域的渲染顺序；-1 恢复原来的顺序（喇叭界面在普通聊天之上，需要更高的顺序）
    /// </summary>
    public void SetScrollViewOrder(int nOrder)
    {
        InitInspector();
        if (m_ScrollPanel == null)
        {
            return;
        }
        // Any negative value restores the saved order, not just -1. For example, -5 sets
        // m_DefaultOrder and 30 sets 30.
        m_ScrollPanel.sortingOrder = nOrder < 0 ? m_DefaultOrder : nOrder;
    }

    /// <summary>
    /// 关闭表情面板，聊天窗口落回原来的高度
    /// </summary>
    private void OnCloseClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The panel root is hidden first, then the window is asked to lower its input area back.
        SetRootObjActive(false);
        m_ChatWindow.ResetChatHeight();
    }

    private void OnEmotionClick(GameObject go)
    {
        int nId;
        if (go == null || !int.TryParse(go.name, out nId))
        {
            return;
        }
        // Until Init has bound a window that has an input, clicks do nothing.
        if (m_ChatWindow == null || m_ChatWindow.InputWindow == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The code is appended to the end of the current text, whatever the caret position.
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(m_ChatWindow.InputWindow.value);
        builder.Append("[:");
        builder.Append(nId);
        builder.Append("]");
        m_ChatWindow.InputWindow.value = builder.ToString();
        MyStrBuilder.Recycle(builder);
    }
}
